/*
 * Abstract base handle to a class block; zero is invalid, and subclasses decide ownership.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public abstract class DropTargetAsyncClassHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected DropTargetAsyncClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
