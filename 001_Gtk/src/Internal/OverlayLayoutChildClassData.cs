namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkOverlayLayoutChildClass: its GtkLayoutChildClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OverlayLayoutChildClassData {
		public LayoutChildClassData ParentClass;
	}
}
