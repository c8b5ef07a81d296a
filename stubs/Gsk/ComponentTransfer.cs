// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskComponentTransfer (GTK 4.20), passed by its handle.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class ComponentTransfer
    {
        public Internal.ComponentTransferHandle Handle { get; }

        public ComponentTransfer(Internal.ComponentTransferHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Gsk.Internal
{
    public abstract class ComponentTransferHandle : SafeHandle
    {
        protected ComponentTransferHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
