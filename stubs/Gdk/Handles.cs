// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): handles of its structures.
using System;
using System.Runtime.InteropServices;

namespace Gdk.Internal
{
    public abstract class RGBAHandle : SafeHandle
    {
        protected RGBAHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
