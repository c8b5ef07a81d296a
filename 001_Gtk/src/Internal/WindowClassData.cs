/*
 * Mirrors the GtkWindowClass memory layout for marshaling and declares abstract SafeHandle bases
 * for a pointer to one such class struct or an array of them, each treating a zero pointer as
 * invalid.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkWindowClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WindowClassData
	{
		/// <summary>
		/// Field order and count must match the native struct; a shift here would misplace every
		/// slot after it.
		/// </summary>
		public WidgetClassData ParentClass;
		public IntPtr ActivateFocus;
		public IntPtr ActivateDefault;
		public IntPtr KeysChanged;
		public IntPtr EnableDebugging;
		public IntPtr CloseRequest;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	public abstract class WindowClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public abstract class WindowClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}
}
