// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskRoundedRect, a rectangle
// with four rounded corners.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class RoundedRect
    {
        /// <summary>
        /// GskRoundedRect { graphene_rect_t bounds; graphene_size_t corner[4]; }.
        /// </summary>
        private const int StructSize = 12 * sizeof(float);

        public Internal.RoundedRectHandle Handle { get; }

        public RoundedRect()
        {
            Handle = new Internal.RoundedRectHandle(GLib.Functions.Malloc(StructSize));
        }

        /// <summary>
        /// Sets the bounds and gives every corner the same radius.
        /// </summary>
        public RoundedRect InitFromRect(Graphene.Rect bounds, float radius)
        {
            gsk_rounded_rect_init_from_rect(Handle, bounds.Handle, radius);
            return this;
        }

        [DllImport("Gsk")] private static extern IntPtr gsk_rounded_rect_init_from_rect(Internal.RoundedRectHandle self, Graphene.Internal.RectHandle bounds, float radius);
    }
}

namespace Gsk.Internal
{
    public class RoundedRectHandle : SafeHandle
    {
        public RoundedRectHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
