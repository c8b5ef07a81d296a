// Stand-in for the GLib binding package: file names in the platform's file-name encoding,
// converted from UTF-8 by libglib.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    /// <summary>
    /// A native file name that is never null. Owned handles free it with g_free.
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
        /// The name in the encoding that G_FILENAME_ENCODING names (UTF-8 when it is unset).
        /// </summary>
        public static NonNullablePlatformStringOwnedHandle Create(string value)
        {
            ArgumentNullException.ThrowIfNull(value);
            IntPtr ptr = g_filename_from_utf8(value, -1, IntPtr.Zero, IntPtr.Zero, out IntPtr error);
            if (error != IntPtr.Zero)
            {
                throw new GException(new ErrorOwnedHandle(error));
            }
            return new(ptr);
        }

        [DllImport("GLib")]
        private static extern IntPtr g_filename_from_utf8([MarshalAs(UnmanagedType.LPUTF8Str)] string utf8string, nint len,
            IntPtr bytesRead, IntPtr bytesWritten, out IntPtr error);
    }
}
