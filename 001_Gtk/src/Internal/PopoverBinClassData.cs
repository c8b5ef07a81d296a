namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkPopoverBinClass: its GtkWidgetClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PopoverBinClassData {
		public WidgetClassData ParentClass;
	}
}
