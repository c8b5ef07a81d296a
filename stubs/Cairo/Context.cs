// Stand-in for the Cairo binding package: cairo_t, the drawing context, over libcairo.
using System;
using System.Runtime.InteropServices;

namespace Cairo
{
    public class Context : IDisposable
    {
        public Internal.ContextHandle Handle { get; }

        public Context(Internal.ContextHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Takes over the reference that handle carries.
        /// </summary>
        public Context(IntPtr handle) : this(new Internal.ContextOwnedHandle(handle))
        {
        }

        public void SetSourceRgb(double red, double green, double blue) => cairo_set_source_rgb(Handle, red, green, blue);

        public void Rectangle(double x, double y, double width, double height) => cairo_rectangle(Handle, x, y, width, height);

        public void Fill() => cairo_fill(Handle);

        public void Dispose() => Handle.Dispose();

        [DllImport("Cairo")] private static extern void cairo_set_source_rgb(Internal.ContextHandle cr, double red, double green, double blue);
        [DllImport("Cairo")] private static extern void cairo_rectangle(Internal.ContextHandle cr, double x, double y, double width, double height);
        [DllImport("Cairo")] private static extern void cairo_fill(Internal.ContextHandle cr);
    }
}

namespace Cairo.Internal
{
    public abstract class ContextHandle : SafeHandle
    {
        protected ContextHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class ContextOwnedHandle : ContextHandle
    {
        public ContextOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            IntPtr cr = handle;
            GObject.Internal.InstanceCache.Release(() => cairo_destroy(cr));
            return true;
        }

        [DllImport("Cairo")] private static extern void cairo_destroy(IntPtr cr);
    }

    /// <summary>
    /// A context that someone else (for example GTK during a draw) owns.
    /// </summary>
    public class ContextUnownedHandle : ContextHandle
    {
        public ContextUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
