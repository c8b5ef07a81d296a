namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkPasswordEntryBufferClass: its GtkEntryBufferClass alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PasswordEntryBufferClassData {
		public EntryBufferClassData ParentClass;
	}
}
