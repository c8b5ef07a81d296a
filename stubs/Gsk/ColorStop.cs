// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskColorStop and the native
// arrays of them that the gradient nodes take.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class ColorStop
    {
        /// <summary>
        /// GskColorStop { float offset; GdkRGBA color; }.
        /// </summary>
        internal const int StructSize = 5 * sizeof(float);

        public Internal.ColorStopHandle Handle { get; }

        public ColorStop()
        {
            Handle = new Internal.ColorStopHandle(GLib.Functions.Malloc(StructSize));
        }
    }
}

namespace Gsk.Internal
{
    public class ColorStopHandle : SafeHandle
    {
        public ColorStopHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// The stops copied one after another into one block.
    /// </summary>
    public class ColorStopArrayOwnedHandle : SafeHandle
    {
        private ColorStopArrayOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public static ColorStopArrayOwnedHandle Create(Gsk.ColorStop[] data)
        {
            IntPtr ptr = GLib.Functions.MallocN((nuint)Math.Max(1, data.Length), ColorStop.StructSize);
            var bytes = new byte[ColorStop.StructSize];
            for (int i = 0; i < data.Length; i++)
            {
                Marshal.Copy(data[i].Handle.DangerousGetHandle(), bytes, 0, bytes.Length);
                Marshal.Copy(bytes, 0, ptr + i * ColorStop.StructSize, bytes.Length);
            }
            return new ColorStopArrayOwnedHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
