namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkOverlayLayoutClass: its GtkLayoutManagerClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OverlayLayoutClassData {
		public LayoutManagerClassData ParentClass;
	}
}
