namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to one native EditableInterfaceData struct.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class EditableInterfaceHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected EditableInterfaceHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
