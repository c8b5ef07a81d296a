// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskPath (GTK 4.14), passed by its handle.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class Path
    {
        public Internal.PathHandle Handle { get; }

        public Path(Internal.PathHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Gsk.Internal
{
    public abstract class PathHandle : SafeHandle
    {
        protected PathHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
