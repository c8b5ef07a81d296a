// Stand-in for the GObject binding package: GClosure, a callback with its data and its
// marshaller, counted by references.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public abstract class ClosureHandle : SafeHandle
    {
        protected ClosureHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        /// <summary>
        /// A reference of its own; a floating closure stays floating.
        /// </summary>
        public ClosureOwnedHandle OwnedCopy() => new(g_closure_ref(handle));

        [DllImport("GObject")] private static extern IntPtr g_closure_ref(IntPtr closure);
        [DllImport("GObject")] private protected static extern void g_closure_unref(IntPtr closure);
    }

    public class ClosureOwnedHandle : ClosureHandle
    {
        public ClosureOwnedHandle() : base(true) { }

        public ClosureOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            g_closure_unref(handle);
            return true;
        }
    }
}

namespace GObject
{
    public class Closure : IDisposable
    {
        public Internal.ClosureHandle Handle { get; }

        public Closure(Internal.ClosureHandle handle)
        {
            Handle = handle;
        }

        public void Dispose() => Handle.Dispose();
    }
}
