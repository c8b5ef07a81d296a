namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkNoSelectionClass: its GObjectClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NoSelectionClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
