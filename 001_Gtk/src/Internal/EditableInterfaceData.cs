namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkEditableInterface: the GTypeInterface (two GTypes) and nine slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct EditableInterfaceData {
		public nuint GType;
		public nuint GInstanceType;
		public IntPtr InsertText;
		public IntPtr DeleteText;
		public IntPtr Changed;
		public IntPtr GetText;
		public IntPtr DoInsertText;
		public IntPtr DoDeleteText;
		public IntPtr GetSelectionBounds;
		public IntPtr SetSelectionBounds;
		public IntPtr GetDelegate;
	}
}
