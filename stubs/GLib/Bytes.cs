// Stand-in for the GLib binding package: GBytes, passed by its handle.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public class Bytes
    {
        public Internal.BytesHandle Handle { get; }

        public Bytes(Internal.BytesHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace GLib.Internal
{
    public abstract class BytesHandle : SafeHandle
    {
        protected BytesHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        /// <summary>
        /// A new reference to the same bytes, for a callee that takes one over.
        /// </summary>
        public BytesUnownedHandle UnownedCopy() => new(g_bytes_ref(handle));

        [DllImport("GLib")] private static extern IntPtr g_bytes_ref(IntPtr bytes);
    }

    public class BytesUnownedHandle : BytesHandle
    {
        public BytesUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
