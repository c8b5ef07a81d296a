// Stand-in for the GObject binding package: the handle of a GObject instance.
using System;
using System.Runtime.InteropServices;

namespace GObject
{
    /// <summary>
    /// A GObject pointer. It converts to IntPtr, so it can be passed where a raw pointer is taken.
    /// </summary>
    public abstract class ObjectHandle : SafeHandle
    {
        protected ObjectHandle(IntPtr handle, bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
            SetHandle(handle);
        }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public static implicit operator IntPtr(ObjectHandle handle) => handle.DangerousGetHandle();
    }
}

namespace GObject.Internal
{
    public class ObjectHandle : GObject.ObjectHandle
    {
        /// <summary>
        /// Null for a handle made by ObjectHandle(IntPtr), whose creator sets up the references
        /// (InstanceCache.AddToggleRef); else whether the wrapper takes over the reference that
        /// the pointer carries. The wrapper's constructor acts on it.
        /// </summary>
        internal bool? OwnsReference { get; }

        /// <summary>
        /// The toggle reference that the wrapper holds, 0 before there is one.
        /// </summary>
        internal IntPtr ToggleId { get; set; }

        public ObjectHandle(IntPtr handle) : base(handle, true)
        {
        }

        public ObjectHandle(IntPtr handle, bool ownsHandle) : base(handle, true)
        {
            OwnsReference = ownsHandle;
        }

        protected override bool ReleaseHandle()
        {
            if (ToggleId != IntPtr.Zero)
            {
                InstanceCache.RemoveToggleRef(handle, ToggleId);
            }
            return true;
        }
    }
}
