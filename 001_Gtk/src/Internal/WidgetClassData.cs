namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkWidgetClass: the GObject class, 25 virtual function slots, the private
	/// pointer and eight reserved pointers. The slots are raw function pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WidgetClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr Show;
		public IntPtr Hide;
		public IntPtr Map;
		public IntPtr Unmap;
		public IntPtr Realize;
		public IntPtr Unrealize;
		public IntPtr Root;
		public IntPtr Unroot;
		public IntPtr SizeAllocate;
		public IntPtr StateFlagsChanged;
		public IntPtr DirectionChanged;
		public IntPtr GetRequestMode;
		public IntPtr Measure;
		public IntPtr MnemonicActivate;
		public IntPtr GrabFocus;
		public IntPtr Focus;
		public IntPtr SetFocusChild;
		public IntPtr MoveFocus;
		public IntPtr KeynavFailed;
		public IntPtr QueryTooltip;
		public IntPtr ComputeExpand;
		public IntPtr CssChanged;
		public IntPtr SystemSettingChanged;
		public IntPtr Snapshot;
		public IntPtr Contains;
		public IntPtr Priv;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	/// <summary>
	/// Memory for the class structures that the managed class wrappers own.
	/// </summary>
	public static class ClassData
	{
		/// <summary>
		/// size zeroed bytes from the GLib allocator, to be freed with GLib.Functions.Free.
		/// </summary>
		public static IntPtr Alloc(int size)
		{
			var ptr = GLib.Functions.Malloc((nuint)size);
			Marshal.Copy(new byte[size], 0, ptr, size);
			return ptr;
		}
	}
}
