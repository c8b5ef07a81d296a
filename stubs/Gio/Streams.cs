// Stand-in for the Gio binding package: input streams, Unix file descriptor lists and TLS
// certificates over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public class InputStream : GObject.Object
    {
        protected internal InputStream(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_input_stream_get_type();

        [DllImport("Gio")] private static extern nuint g_input_stream_get_type();
    }

    public class MemoryInputStream : InputStream
    {
        protected internal MemoryInputStream(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_memory_input_stream_get_type();

        /// <summary>
        /// A stream that reads the bytes of data.
        /// </summary>
        public static MemoryInputStream NewFromBytes(GLib.Bytes data)
        {
            return new MemoryInputStream(g_memory_input_stream_new_from_bytes(data.Handle.DangerousGetHandle()), true);
        }

        [DllImport("Gio")] private static extern nuint g_memory_input_stream_get_type();
        [DllImport("Gio")] private static extern IntPtr g_memory_input_stream_new_from_bytes(IntPtr bytes);
    }

    /// <summary>
    /// Only New, Append and GetLength are here; GIO also builds a list from an array and can peek,
    /// steal or get the descriptors.
    /// </summary>
    public class UnixFDList : GObject.Object
    {
        protected internal UnixFDList(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_unix_fd_list_get_type();

        public static UnixFDList New() => new(g_unix_fd_list_new(), true);

        /// <summary>
        /// Adds a duplicate of fd; returns its index.
        /// </summary>
        public int Append(int fd)
        {
            int index = g_unix_fd_list_append(Handle, fd, out IntPtr error);
            if (error != IntPtr.Zero)
            {
                throw new GLib.GException(new GLib.Internal.ErrorOwnedHandle(error));
            }
            return index;
        }

        public int GetLength() => g_unix_fd_list_get_length(Handle);

        [DllImport("Gio")] private static extern nuint g_unix_fd_list_get_type();
        [DllImport("Gio")] private static extern IntPtr g_unix_fd_list_new();
        [DllImport("Gio")] private static extern int g_unix_fd_list_append(IntPtr list, int fd, out IntPtr error);
        [DllImport("Gio")] private static extern int g_unix_fd_list_get_length(IntPtr list);
    }

    public class TlsCertificate : GObject.Object
    {
        protected internal TlsCertificate(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_tls_certificate_get_type();

        [DllImport("Gio")] private static extern nuint g_tls_certificate_get_type();
    }
}
