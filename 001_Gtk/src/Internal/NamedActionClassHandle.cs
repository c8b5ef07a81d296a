/*
 * Abstract SafeHandle base where a zero pointer is invalid and subclasses choose ownership.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class NamedActionClassHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected NamedActionClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
