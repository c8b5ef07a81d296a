// Stand-in for the GLib binding package: GBytes over libglib.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public class Bytes : IDisposable
    {
        public IntPtr Handle { get; }

        private Bytes(IntPtr handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A GBytes holding a copy of data.
        /// </summary>
        public static Bytes New(byte[] data) => new(g_bytes_new(data, (nuint)data.Length));

        public void Dispose() => g_bytes_unref(Handle);

        [DllImport("GLib")] private static extern IntPtr g_bytes_new(byte[] data, nuint size);
        [DllImport("GLib")] private static extern void g_bytes_unref(IntPtr bytes);
    }
}
