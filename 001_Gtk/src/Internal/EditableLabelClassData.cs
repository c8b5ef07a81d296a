namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkEditableLabelClass: its GtkWidgetClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct EditableLabelClassData {
		public WidgetClassData ParentClass;
	}
}
