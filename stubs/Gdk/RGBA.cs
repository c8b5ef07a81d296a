// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkRGBA and the native arrays
// of them that border nodes take.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class RGBA
    {
        /// <summary>
        /// GdkRGBA { float red; float green; float blue; float alpha; }.
        /// </summary>
        internal const int StructSize = 4 * sizeof(float);

        public Internal.RGBAHandle Handle { get; }

        /// <summary>
        /// A new colour, transparent black.
        /// </summary>
        public RGBA()
        {
            Handle = new Internal.RGBAOwnedHandle(GLib.Functions.Malloc(StructSize));
        }

        /// <summary>
        /// Sets the colour from a name ("red"), "#rgb", "#rrggbb", "rgb(...)" or "rgba(...)";
        /// false if spec is none of these.
        /// </summary>
        public bool Parse(string spec) => gdk_rgba_parse(Handle, spec);

        [DllImport("Gdk")] private static extern bool gdk_rgba_parse(Internal.RGBAHandle rgba, [MarshalAs(UnmanagedType.LPUTF8Str)] string spec);
    }
}

namespace Gdk.Internal
{
    public class RGBAOwnedHandle : RGBAHandle
    {
        public RGBAOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// The colours copied one after another into one block.
    /// </summary>
    public class RGBAArrayOwnedHandle : SafeHandle
    {
        private RGBAArrayOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public static RGBAArrayOwnedHandle Create(Gdk.RGBA[] data)
        {
            IntPtr ptr = GLib.Functions.MallocN((nuint)Math.Max(1, data.Length), RGBA.StructSize);
            var bytes = new byte[RGBA.StructSize];
            for (int i = 0; i < data.Length; i++)
            {
                Marshal.Copy(data[i].Handle.DangerousGetHandle(), bytes, 0, bytes.Length);
                Marshal.Copy(bytes, 0, ptr + i * RGBA.StructSize, bytes.Length);
            }
            return new RGBAArrayOwnedHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
