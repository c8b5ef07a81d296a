// Stand-in for the GLib binding package: GPtrArray, an array of pointers with a reference count.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public abstract class PtrArrayHandle : SafeHandle
    {
        protected PtrArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class PtrArrayOwnedHandle : PtrArrayHandle
    {
        public PtrArrayOwnedHandle() : base(true) { }

        public PtrArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            g_ptr_array_unref(handle);
            return true;
        }

        [DllImport("GLib")] private static extern void g_ptr_array_unref(IntPtr array);
    }

    public class PtrArrayUnownedHandle : PtrArrayHandle
    {
        public PtrArrayUnownedHandle() : base(false) { }

        public PtrArrayUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        /// <summary>
        /// A reference of its own on the array that the caller keeps.
        /// </summary>
        public PtrArrayOwnedHandle OwnedCopy() => new(g_ptr_array_ref(handle));

        protected override bool ReleaseHandle() => true;

        [DllImport("GLib")] private static extern IntPtr g_ptr_array_ref(IntPtr array);
    }
}

namespace GLib
{
    public class PtrArray : IDisposable
    {
        public Internal.PtrArrayHandle Handle { get; }

        public PtrArray(Internal.PtrArrayHandle handle)
        {
            Handle = handle;
        }

        public void Dispose() => Handle.Dispose();
    }
}
