namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkGridLayoutChildClass: its GtkLayoutChildClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GridLayoutChildClassData {
		public LayoutChildClassData ParentClass;
	}
}
