// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkRGBA, a colour of four floats
// in 0..1, and arrays of them.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class RGBA
    {
        public Internal.RGBAHandle Handle { get; }

        /// <summary>
        /// Transparent black, in memory of GDK's own allocator.
        /// </summary>
        public RGBA() : this(Internal.RGBAOwnedHandle.Create())
        {
        }

        public RGBA(Internal.RGBAHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A copy of a colour that native code lends, for example from a GValue.
        /// </summary>
        public RGBA(IntPtr ptr) : this(new Internal.RGBAOwnedHandle(Internal.RGBAOwnedHandle.gdk_rgba_copy(ptr)))
        {
        }

        public float Red { get => Read(0); set => Write(0, value); }
        public float Green { get => Read(1); set => Write(1, value); }
        public float Blue { get => Read(2); set => Write(2, value); }
        public float Alpha { get => Read(3); set => Write(3, value); }

        /// <summary>
        /// Sets the colour from a name ("red"), "#rgb", "#rrggbb", "rgb(...)" or "rgba(...)";
        /// false if spec is none of these.
        /// </summary>
        public bool Parse(string spec) => gdk_rgba_parse(Handle, spec);

        [DllImport("Gdk")] private static extern bool gdk_rgba_parse(Internal.RGBAHandle rgba, [MarshalAs(UnmanagedType.LPUTF8Str)] string spec);

        private float Read(int index) => BitConverter.Int32BitsToSingle(Marshal.ReadInt32(Handle.DangerousGetHandle(), index * 4));

        private void Write(int index, float value) => Marshal.WriteInt32(Handle.DangerousGetHandle(), index * 4, BitConverter.SingleToInt32Bits(value));
    }
}

namespace Gdk.Internal
{
    public class RGBAOwnedHandle : RGBAHandle
    {
        public RGBAOwnedHandle() : base(true) { }

        public RGBAOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        public static RGBAOwnedHandle Create() => new(gdk_rgba_copy(new float[4]));

        protected override bool ReleaseHandle()
        {
            gdk_rgba_free(handle);
            return true;
        }

        [DllImport("Gdk")] internal static extern IntPtr gdk_rgba_copy(IntPtr rgba);
        [DllImport("Gdk")] private static extern IntPtr gdk_rgba_copy(float[] rgba);
        [DllImport("Gdk")] private static extern void gdk_rgba_free(IntPtr rgba);
    }

    /// <summary>
    /// A C array of GdkRGBA structs, one after the other.
    /// </summary>
    public abstract class RGBAArrayHandle : SafeHandle
    {
        protected RGBAArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class RGBAArrayOwnedHandle : RGBAArrayHandle
    {
        private RGBAArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        /// <summary>
        /// Copies the colours into one block of GLib memory, freed with the handle.
        /// </summary>
        public static RGBAArrayOwnedHandle Create(Gdk.RGBA[] colors)
        {
            const int size = 16;
            IntPtr ptr = GLib.Functions.MallocN((nuint)colors.Length, size);
            var bytes = new byte[size];
            for (int i = 0; i < colors.Length; i++)
            {
                Marshal.Copy(colors[i].Handle.DangerousGetHandle(), bytes, 0, size);
                Marshal.Copy(bytes, 0, ptr + i * size, size);
            }
            return new RGBAArrayOwnedHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    public class RGBAArrayUnownedHandle : RGBAArrayHandle
    {
        public static readonly RGBAArrayUnownedHandle NullHandle = new();

        public RGBAArrayUnownedHandle() : base(false) { }

        protected override bool ReleaseHandle() => true;
    }
}
