// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskStroke (GTK 4.14), passed by its handle.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class Stroke
    {
        public Internal.StrokeHandle Handle { get; }

        public Stroke(Internal.StrokeHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Gsk.Internal
{
    public abstract class StrokeHandle : SafeHandle
    {
        protected StrokeHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
