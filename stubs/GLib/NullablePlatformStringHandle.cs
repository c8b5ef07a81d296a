// Stand-in for the GLib binding package: file names that may be null, in the platform's encoding.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    /// <summary>
    /// A native file name that may be null, in GLib's file-name encoding. Owned handles free it
    /// with g_free.
    /// </summary>
    public abstract class NullablePlatformStringHandle : SafeHandle
    {
        protected NullablePlatformStringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            Functions.Free(handle);
            return true;
        }
    }

    public class NullablePlatformStringUnownedHandle : NullablePlatformStringHandle
    {
        public NullablePlatformStringUnownedHandle() : base(false) { }
    }
}
