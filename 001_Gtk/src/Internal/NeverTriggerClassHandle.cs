/*
 * Abstract SafeHandle base where a zero pointer is invalid and subclasses choose ownership.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class NeverTriggerClassHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected NeverTriggerClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
