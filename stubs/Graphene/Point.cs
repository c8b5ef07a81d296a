// Stand-in for the Graphene binding package: graphene_point_t over libgraphene.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Point
    {
        public Internal.PointHandle Handle { get; }

        public Point(Internal.PointHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A new point at the origin.
        /// </summary>
        public Point() : this(new Internal.PointOwnedHandle(graphene_point_alloc()))
        {
            graphene_point_init(Handle, 0, 0);
        }

        public Point Init(float x, float y)
        {
            graphene_point_init(Handle, x, y);
            return this;
        }

        [DllImport("Graphene")] private static extern IntPtr graphene_point_alloc();
        [DllImport("Graphene")] private static extern IntPtr graphene_point_init(Internal.PointHandle p, float x, float y);
    }
}

namespace Graphene.Internal
{
    public class PointOwnedHandle : PointHandle
    {
        public PointOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            graphene_point_free(handle);
            return true;
        }

        [DllImport("Graphene")] private static extern void graphene_point_free(IntPtr p);
    }
}
