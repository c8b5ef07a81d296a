// Stand-in for the GLib binding package: GBytes, an immutable reference-counted byte buffer.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public abstract class BytesHandle : SafeHandle
    {
        protected BytesHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        /// <summary>
        /// A new reference for a call that takes it over.
        /// </summary>
        public BytesUnownedHandle UnownedCopy() => new(Bytes.g_bytes_ref(handle));
    }

    /// <summary>
    /// A reference of its own, dropped on release.
    /// </summary>
    public class BytesOwnedHandle : BytesHandle
    {
        public BytesOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            Bytes.g_bytes_unref(handle);
            return true;
        }
    }

    /// <summary>
    /// A reference that its native owner keeps.
    /// </summary>
    public class BytesUnownedHandle : BytesHandle
    {
        public BytesUnownedHandle() : base(false) { }

        public BytesUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        public BytesOwnedHandle OwnedCopy() => new(Bytes.g_bytes_ref(handle));

        protected override bool ReleaseHandle() => true;
    }

    internal static class Bytes
    {
        [DllImport("GLib")] internal static extern IntPtr g_bytes_new(byte[] data, nuint size);
        [DllImport("GLib")] internal static extern IntPtr g_bytes_ref(IntPtr bytes);
        [DllImport("GLib")] internal static extern void g_bytes_unref(IntPtr bytes);
        [DllImport("GLib")] internal static extern nuint g_bytes_get_size(IntPtr bytes);
    }
}

namespace GLib
{
    public sealed class Bytes : IDisposable
    {
        public Internal.BytesOwnedHandle Handle { get; }

        public Bytes(Internal.BytesOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A borrowed pointer, as a GValue hands it out: the wrapper takes a reference of its own.
        /// </summary>
        public Bytes(IntPtr ptr) : this(new Internal.BytesUnownedHandle(ptr).OwnedCopy())
        {
        }

        /// <summary>
        /// A copy of data.
        /// </summary>
        public static Bytes New(byte[] data) => new(new Internal.BytesOwnedHandle(Internal.Bytes.g_bytes_new(data, (nuint)data.Length)));

        public nuint GetSize() => Internal.Bytes.g_bytes_get_size(Handle.DangerousGetHandle());

        public void Dispose() => Handle.Dispose();
    }
}
