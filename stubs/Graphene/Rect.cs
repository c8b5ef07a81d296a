// Stand-in for the Graphene binding package: graphene_rect_t over libgraphene.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Rect
    {
        public Internal.RectHandle Handle { get; }

        public Rect(Internal.RectHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A new rectangle at the origin with no size.
        /// </summary>
        public Rect() : this(new Internal.RectOwnedHandle(graphene_rect_alloc()))
        {
            graphene_rect_init(Handle, 0, 0, 0, 0);
        }

        public Rect Init(float x, float y, float width, float height)
        {
            graphene_rect_init(Handle, x, y, width, height);
            return this;
        }

        public float GetX() => graphene_rect_get_x(Handle);

        public float GetY() => graphene_rect_get_y(Handle);

        public float GetWidth() => graphene_rect_get_width(Handle);

        public float GetHeight() => graphene_rect_get_height(Handle);

        [DllImport("Graphene")] private static extern IntPtr graphene_rect_alloc();
        [DllImport("Graphene")] private static extern IntPtr graphene_rect_init(Internal.RectHandle r, float x, float y, float width, float height);
        [DllImport("Graphene")] private static extern float graphene_rect_get_x(Internal.RectHandle r);
        [DllImport("Graphene")] private static extern float graphene_rect_get_y(Internal.RectHandle r);
        [DllImport("Graphene")] private static extern float graphene_rect_get_width(Internal.RectHandle r);
        [DllImport("Graphene")] private static extern float graphene_rect_get_height(Internal.RectHandle r);
    }
}

namespace Graphene.Internal
{
    public class RectOwnedHandle : RectHandle
    {
        public RectOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            graphene_rect_free(handle);
            return true;
        }

        [DllImport("Graphene")] private static extern void graphene_rect_free(IntPtr r);
    }

    public class RectUnownedHandle : RectHandle
    {
        public static readonly RectUnownedHandle NullHandle = new();

        public RectUnownedHandle() : base(false) { }

        protected override bool ReleaseHandle() => true;
    }
}
