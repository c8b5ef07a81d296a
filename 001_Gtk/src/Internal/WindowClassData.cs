namespace Gtk.Internal {
	using System.Runtime.InteropServices;

	/// <summary>
	/// GtkWindowClass, kept opaque at its size on a 64-bit host: the GtkWidgetClass it starts
	/// with (408 bytes), five window slots and eight padding pointers, 512 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct WindowClassData {
		public fixed long Data[64];
	}
}
