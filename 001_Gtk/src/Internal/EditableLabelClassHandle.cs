namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to one native EditableLabelClassData struct.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class EditableLabelClassHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected EditableLabelClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
