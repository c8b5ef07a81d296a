namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkDialogClass: the window class, the response and close slots, eight
	/// padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DialogClassData {
		public WindowClassData ParentClass;

		public ResponseCallback Response;

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ResponseCallback(IntPtr dialog, int responseId);

		public CloseCallback Close;

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void CloseCallback(IntPtr dialog);

		public IntPtr Padding0;
		public IntPtr Padding1;
		public IntPtr Padding2;
		public IntPtr Padding3;
		public IntPtr Padding4;
		public IntPtr Padding5;
		public IntPtr Padding6;
		public IntPtr Padding7;
	}
}
