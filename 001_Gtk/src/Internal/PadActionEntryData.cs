namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GtkPadActionEntry { GtkPadActionType type; int index; int mode; const char *label;
	/// const char *action_name; }.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct PadActionEntryData {
		public Gtk.PadActionType Type;
		public int Index;
		public int Mode;
		public IntPtr Label;
		public IntPtr ActionName;
	}
}
