// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): handles of its objects.
using System;
using System.Runtime.InteropServices;

namespace Gsk.Internal
{
    public abstract class TransformHandle : SafeHandle
    {
        protected TransformHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class TransformUnownedHandle : TransformHandle
    {
        public static readonly TransformUnownedHandle NullHandle = new();

        public TransformUnownedHandle() : base(false) { }

        public TransformUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
