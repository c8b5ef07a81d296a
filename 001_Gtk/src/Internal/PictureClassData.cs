namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkPictureClass: its GtkWidgetClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PictureClassData {
		public WidgetClassData ParentClass;
	}
}
