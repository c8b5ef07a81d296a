namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkInscriptionClass: its GtkWidgetClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct InscriptionClassData {
		public WidgetClassData ParentClass;
	}
}
