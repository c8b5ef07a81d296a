namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to the native GtkPasswordEntryClass, which GTK keeps private.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class PasswordEntryClassHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected PasswordEntryClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
