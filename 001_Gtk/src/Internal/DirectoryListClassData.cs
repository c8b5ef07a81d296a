namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkDirectoryListClass: its GObjectClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DirectoryListClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
