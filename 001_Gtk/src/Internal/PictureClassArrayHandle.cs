/*
 * Common base for native PictureClass array handles: it starts at IntPtr.Zero and treats a zero
 * pointer as invalid, while subclasses choose ownership.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;

	public abstract class PictureClassArrayHandle : System.Runtime.InteropServices.SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

        protected PictureClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
	}
}
