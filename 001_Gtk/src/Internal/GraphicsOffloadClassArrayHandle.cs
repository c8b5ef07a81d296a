namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to a native array of GraphicsOffloadClassData structs.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class GraphicsOffloadClassArrayHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected GraphicsOffloadClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
