namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkIconPaintableClass (private in GTK): its GObjectClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IconPaintableClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
