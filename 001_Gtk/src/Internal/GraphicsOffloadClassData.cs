namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkGraphicsOffloadClass: its GtkWidgetClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GraphicsOffloadClassData {
		public WidgetClassData ParentClass;
	}
}
