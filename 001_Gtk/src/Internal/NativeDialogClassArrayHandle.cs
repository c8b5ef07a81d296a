/*
 * Base SafeHandle for arrays of native-dialog class structs; it starts at IntPtr.Zero, and a zero
 * pointer counts as invalid.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public abstract class NativeDialogClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected NativeDialogClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
