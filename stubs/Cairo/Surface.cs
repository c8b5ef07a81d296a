// Stand-in for the Cairo binding package: cairo_surface_t over libcairo.
using System;
using System.Runtime.InteropServices;

namespace Cairo.Internal
{
    public abstract class SurfaceHandle : SafeHandle
    {
        protected SurfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class SurfaceOwnedHandle : SurfaceHandle
    {
        public SurfaceOwnedHandle() : base(true) { }

        public SurfaceOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            cairo_surface_destroy(handle);
            return true;
        }

        [DllImport("Cairo")] private static extern void cairo_surface_destroy(IntPtr surface);
    }

    public class SurfaceUnownedHandle : SurfaceHandle
    {
        public SurfaceUnownedHandle() : base(false) { }

        public SurfaceUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        /// <summary>
        /// A reference of its own on the surface.
        /// </summary>
        public SurfaceOwnedHandle OwnedCopy() => new(cairo_surface_reference(handle));

        protected override bool ReleaseHandle() => true;

        [DllImport("Cairo")] private static extern IntPtr cairo_surface_reference(IntPtr surface);
    }
}

namespace Cairo
{
    public class Surface : IDisposable
    {
        public Internal.SurfaceHandle Handle { get; }

        public Surface(Internal.SurfaceHandle handle)
        {
            Handle = handle;
        }

        public void Dispose() => Handle.Dispose();
    }
}
