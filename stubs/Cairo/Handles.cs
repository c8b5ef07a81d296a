// Stand-in for the Cairo binding package: handles of libcairo's objects.
using System;
using System.Runtime.InteropServices;

namespace Cairo.Internal
{
    public abstract class FontOptionsHandle : SafeHandle
    {
        protected FontOptionsHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class FontOptionsUnownedHandle : FontOptionsHandle
    {
        public FontOptionsUnownedHandle() : base(false) { }

        protected override bool ReleaseHandle() => true;
    }
}
