namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkGridLayoutClass: its GtkLayoutManagerClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GridLayoutClassData {
		public LayoutManagerClassData ParentClass;
	}
}
