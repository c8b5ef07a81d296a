/*
 * Abstract SafeHandle base where a zero pointer is invalid and subclasses choose ownership.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class PadControllerClassHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected PadControllerClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
