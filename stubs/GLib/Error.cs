// Stand-in for the GLib binding package: GError handles and the exception that carries one.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    /// <summary>
    /// Points at a GError { GQuark domain; gint code; gchar *message; }.
    /// </summary>
    public abstract class ErrorHandle : SafeHandle
    {
        protected ErrorHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public int Code => Marshal.ReadInt32(handle, 4);

        public string Message => Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle, 8)) ?? "";

        protected override bool ReleaseHandle()
        {
            g_error_free(handle);
            return true;
        }

        [DllImport("GLib")]
        private static extern void g_error_free(IntPtr error);
    }

    public class ErrorOwnedHandle : ErrorHandle
    {
        public ErrorOwnedHandle() : base(true) { }

        public ErrorOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
    }

    public class ErrorUnownedHandle : ErrorHandle
    {
        public static readonly ErrorUnownedHandle NullHandle = new();

        public ErrorUnownedHandle() : base(false) { }

        public ErrorUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        /// <summary>
        /// A copy of the error that the new handle owns.
        /// </summary>
        public ErrorOwnedHandle OwnedCopy() => new(g_error_copy(handle));

        [DllImport("GLib")]
        private static extern IntPtr g_error_copy(IntPtr error);
    }
}

namespace GLib
{
    /// <summary>
    /// A GError that the wrapper owns.
    /// </summary>
    public class Error
    {
        public Internal.ErrorOwnedHandle Handle { get; }

        public Error(Internal.ErrorOwnedHandle handle)
        {
            Handle = handle;
        }

        public static Error NewLiteral(uint domain, int code, string message)
        {
            return new Error(new Internal.ErrorOwnedHandle(g_error_new_literal(domain, code, message)));
        }

        public int Code => Handle.Code;

        public string Message => Handle.Message;

        [DllImport("GLib")]
        private static extern IntPtr g_error_new_literal(uint domain, int code, [MarshalAs(UnmanagedType.LPUTF8Str)] string message);
    }

    public class GException : Exception
    {
        public int Code { get; }

        public GException(Internal.ErrorHandle error) : base(error.Message)
        {
            Code = error.Code;
            error.Dispose();
        }
    }
}
