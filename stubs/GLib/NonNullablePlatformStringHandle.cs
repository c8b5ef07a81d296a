// Stand-in for the GLib binding package: file names in the platform's file-name encoding.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    /// <summary>
    /// A native file name that is never null, in GLib's file-name encoding. Owned handles free it
    /// with g_free.
    /// </summary>
    public abstract class NonNullablePlatformStringHandle : SafeHandle
    {
        protected NonNullablePlatformStringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            Functions.Free(handle);
            return true;
        }
    }

    public class NonNullablePlatformStringOwnedHandle : NonNullablePlatformStringHandle
    {
        public NonNullablePlatformStringOwnedHandle() : base(true) { }

        public NonNullablePlatformStringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        /// <summary>
        /// The name converted from UTF-8 by g_filename_from_utf8; a name it can't convert throws.
        /// </summary>
        public static NonNullablePlatformStringOwnedHandle Create(string value)
        {
            ArgumentNullException.ThrowIfNull(value);
            IntPtr ptr = g_filename_from_utf8(value, -1, IntPtr.Zero, IntPtr.Zero, out ErrorOwnedHandle error);
            if (!error.IsInvalid)
            {
                throw new GException(error);
            }
            return new(ptr);
        }

        [DllImport("GLib")]
        private static extern IntPtr g_filename_from_utf8(string utf8string, nint len, IntPtr bytesRead, IntPtr bytesWritten, out ErrorOwnedHandle error);
    }
}
