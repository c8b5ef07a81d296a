// Stand-in for the GLib binding package: GKeyFile over libglib.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public abstract class KeyFileHandle : SafeHandle
    {
        protected KeyFileHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class KeyFileOwnedHandle : KeyFileHandle
    {
        public KeyFileOwnedHandle() : base(true) { }

        public KeyFileOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            g_key_file_unref(handle);
            return true;
        }

        [DllImport("GLib")] private static extern void g_key_file_unref(IntPtr keyFile);
    }
}

namespace GLib
{
    /// <summary>
    /// A key file: groups of key-value pairs.
    /// </summary>
    public class KeyFile : IDisposable
    {
        public Internal.KeyFileHandle Handle { get; }

        public KeyFile(Internal.KeyFileHandle handle)
        {
            Handle = handle;
        }

        public static KeyFile New() => new(new Internal.KeyFileOwnedHandle(g_key_file_new()));

        public void Dispose() => Handle.Dispose();

        [DllImport("GLib")] private static extern IntPtr g_key_file_new();
    }
}
