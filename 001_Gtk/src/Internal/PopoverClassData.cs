/*
 * Mirrors the memory layout of GtkPopoverClass so managed code can read or fill its virtual
 * functions; field order must match the native struct.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkPopoverClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PopoverClassData
	{
		public WidgetClassData ParentClass;
		public ClosedCallback Closed;
		public ActivateDefaultCallback ActivateDefault;
		/// <summary>
		/// Eight pointer-sized padding slots marshaled inline, so the struct's size matches the
		/// native one.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Reserved;

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ClosedCallback(IntPtr popover);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ActivateDefaultCallback(IntPtr popover);
	}
}
