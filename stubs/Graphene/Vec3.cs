// Stand-in for the Graphene binding package: graphene_vec3_t, passed by its handle only.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Vec3
    {
        public Internal.Vec3Handle Handle { get; }

        public Vec3(Internal.Vec3Handle handle)
        {
            Handle = handle;
        }
    }
}

namespace Graphene.Internal
{
    public abstract class Vec3Handle : SafeHandle
    {
        protected Vec3Handle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
