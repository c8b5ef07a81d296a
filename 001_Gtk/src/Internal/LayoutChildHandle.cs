namespace Gtk.Internal {
	using System;

	/// <summary>
	/// GtkLayoutChild derives directly from GObject, so this derives from ObjectHandle.
	/// </summary>
	public class LayoutChildHandle : GObject.Internal.ObjectHandle {
		public LayoutChildHandle (IntPtr handle) : base (handle) { }
	}
}
