// Stand-in for the Graphene binding package: handles of libgraphene's structures.
using System;
using System.Runtime.InteropServices;

namespace Graphene.Internal
{
    public abstract class RectHandle : SafeHandle
    {
        protected RectHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public abstract class PointHandle : SafeHandle
    {
        protected PointHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public abstract class MatrixHandle : SafeHandle
    {
        protected MatrixHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
