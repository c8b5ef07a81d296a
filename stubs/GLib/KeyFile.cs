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
    [Flags]
    public enum KeyFileFlags
    {
        None = 0,
        KeepComments = 1,
        KeepTranslations = 2
    }

    /// <summary>
    /// A key file: groups of key-value pairs, loaded from and saved to disk.
    /// </summary>
    public class KeyFile : IDisposable
    {
        public Internal.KeyFileHandle Handle { get; }

        public KeyFile(Internal.KeyFileHandle handle)
        {
            Handle = handle;
        }

        public static KeyFile New() => new(new Internal.KeyFileOwnedHandle(g_key_file_new()));

        public bool LoadFromFile(string file, KeyFileFlags flags)
        {
            using var fileHandle = Internal.NonNullablePlatformStringOwnedHandle.Create(file);
            bool result = g_key_file_load_from_file(Handle, fileHandle, flags, out Internal.ErrorOwnedHandle error);
            if (!error.IsInvalid)
            {
                throw new GException(error);
            }
            return result;
        }

        public bool SaveToFile(string filename)
        {
            using var fileHandle = Internal.NonNullablePlatformStringOwnedHandle.Create(filename);
            bool result = g_key_file_save_to_file(Handle, fileHandle, out Internal.ErrorOwnedHandle error);
            if (!error.IsInvalid)
            {
                throw new GException(error);
            }
            return result;
        }

        public void Dispose() => Handle.Dispose();

        [DllImport("GLib")] private static extern IntPtr g_key_file_new();
        [DllImport("GLib")] private static extern bool g_key_file_load_from_file(Internal.KeyFileHandle keyFile, Internal.NonNullablePlatformStringHandle file, KeyFileFlags flags, out Internal.ErrorOwnedHandle error);
        [DllImport("GLib")] private static extern bool g_key_file_save_to_file(Internal.KeyFileHandle keyFile, Internal.NonNullablePlatformStringHandle filename, out Internal.ErrorOwnedHandle error);
    }
}
