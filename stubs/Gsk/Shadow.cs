// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskShadow and the native
// arrays of them that shadow nodes take.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class Shadow
    {
        /// <summary>
        /// GskShadow { GdkRGBA color; float dx; float dy; float radius; }.
        /// </summary>
        internal const int StructSize = 7 * sizeof(float);

        public Internal.ShadowHandle Handle { get; }

        public Shadow()
        {
            Handle = new Internal.ShadowHandle(GLib.Functions.Malloc(StructSize));
        }
    }
}

namespace Gsk.Internal
{
    public class ShadowHandle : SafeHandle
    {
        public ShadowHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// The shadows copied one after another into one block.
    /// </summary>
    public class ShadowArrayOwnedHandle : SafeHandle
    {
        private ShadowArrayOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public static ShadowArrayOwnedHandle Create(Gsk.Shadow[] data)
        {
            IntPtr ptr = GLib.Functions.MallocN((nuint)Math.Max(1, data.Length), Shadow.StructSize);
            var bytes = new byte[Shadow.StructSize];
            for (int i = 0; i < data.Length; i++)
            {
                Marshal.Copy(data[i].Handle.DangerousGetHandle(), bytes, 0, bytes.Length);
                Marshal.Copy(bytes, 0, ptr + i * Shadow.StructSize, bytes.Length);
            }
            return new ShadowArrayOwnedHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
