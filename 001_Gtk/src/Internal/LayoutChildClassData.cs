namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkLayoutChildClass: its GObjectClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LayoutChildClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
