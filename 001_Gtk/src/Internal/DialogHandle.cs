/*
 * Window handle subtype for dialogs; one constructor also forwards an ownership flag.
 */
namespace Gtk.Internal {
	using System;


	public class DialogHandle : Gtk.Internal.WindowHandle {
		public DialogHandle (IntPtr handle) : base (handle) { }
		public DialogHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }
	}

}
