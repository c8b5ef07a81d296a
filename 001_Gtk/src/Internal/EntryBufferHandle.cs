namespace Gtk.Internal {
	using System;

	/// <summary>
	/// GtkEntryBuffer derives directly from GObject, so this derives from ObjectHandle.
	/// </summary>
	public class EntryBufferHandle : GObject.Internal.ObjectHandle {
		public EntryBufferHandle (IntPtr handle) : base (handle) { }
	}
}
