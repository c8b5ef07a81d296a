namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to one native GraphicsOffloadClassData struct.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class GraphicsOffloadClassHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected GraphicsOffloadClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
