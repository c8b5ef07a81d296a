namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to a native array of EditableLabelClassData structs.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class EditableLabelClassArrayHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected EditableLabelClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
