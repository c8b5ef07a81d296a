// Stand-in for the Graphene binding package: graphene_vec4_t, passed by its handle only.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Vec4
    {
        public Internal.Vec4Handle Handle { get; }

        public Vec4(Internal.Vec4Handle handle)
        {
            Handle = handle;
        }
    }
}

namespace Graphene.Internal
{
    public abstract class Vec4Handle : SafeHandle
    {
        protected Vec4Handle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
