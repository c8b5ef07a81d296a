namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkUriLauncherClass: its GObjectClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct UriLauncherClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}
}
