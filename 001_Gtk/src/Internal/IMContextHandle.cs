namespace Gtk.Internal {
	using System;

	/// <summary>
	/// GtkIMContext derives directly from GObject, so this derives from ObjectHandle.
	/// </summary>
	public class IMContextHandle : GObject.Internal.ObjectHandle {
		public IMContextHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }
	}
}
