// Stand-in for the GObject binding package: a handle to a GObjectClass struct.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    /// <summary>
    /// Base for handles to one native GObjectClass (ObjectClassData). A zero pointer is invalid.
    /// </summary>
    public abstract class ObjectClassHandle : SafeHandle
    {
        protected ObjectClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }
}
