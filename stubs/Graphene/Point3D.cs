// Stand-in for the Graphene binding package: graphene_point3d_t, passed by its handle only.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Point3D
    {
        public Internal.Point3DHandle Handle { get; }

        public Point3D(Internal.Point3DHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Graphene.Internal
{
    public abstract class Point3DHandle : SafeHandle
    {
        protected Point3DHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
