// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskRenderNode, a reference
// counted fundamental type.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class RenderNode
    {
        public Internal.RenderNodeHandle Handle { get; }

        /// <summary>
        /// Takes over the reference that ptr carries.
        /// </summary>
        public RenderNode(IntPtr ptr)
        {
            Handle = new Internal.RenderNodeHandle(ptr);
        }

        /// <summary>
        /// The area that the node draws into.
        /// </summary>
        public void GetBounds(out Graphene.Rect bounds)
        {
            bounds = new Graphene.Rect();
            gsk_render_node_get_bounds(Handle, bounds.Handle);
        }

        [DllImport("Gsk")] private static extern void gsk_render_node_get_bounds(Internal.RenderNodeHandle node, Graphene.Internal.RectHandle bounds);
    }
}

namespace Gsk.Internal
{
    public class RenderNodeHandle : SafeHandle
    {
        public RenderNodeHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            IntPtr node = handle;
            GObject.Internal.InstanceCache.Release(() => gsk_render_node_unref(node));
            return true;
        }

        [DllImport("Gsk")] private static extern void gsk_render_node_unref(IntPtr node);
    }
}
