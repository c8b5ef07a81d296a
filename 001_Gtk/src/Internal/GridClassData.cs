namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkGridClass: the GtkWidgetClass and eight padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GridClassData {
		public WidgetClassData ParentClass;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}
}
