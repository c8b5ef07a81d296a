namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkEntryBufferClass: the GObjectClass, six slots (inserted_text, deleted_text,
	/// get_text, get_length, insert_text, delete_text) and eight reserved pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct EntryBufferClassData {
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr InsertedText;
		public IntPtr DeletedText;
		public IntPtr GetText;
		public IntPtr GetLength;
		public IntPtr InsertText;
		public IntPtr DeleteText;
		public IntPtr Reserved1;
		public IntPtr Reserved2;
		public IntPtr Reserved3;
		public IntPtr Reserved4;
		public IntPtr Reserved5;
		public IntPtr Reserved6;
		public IntPtr Reserved7;
		public IntPtr Reserved8;
	}
}
