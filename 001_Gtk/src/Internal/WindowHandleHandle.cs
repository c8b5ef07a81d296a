namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The handle of a GtkWindowHandle widget (Gtk.Internal.WindowHandle is GtkWindow's handle and
	/// carries the GtkWindowHandle functions).
	/// </summary>
	public class WindowHandleHandle : WidgetHandle
	{
		public WindowHandleHandle(IntPtr handle) : base(handle) {}
		public WindowHandleHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkWindowHandleClass, a final type: the widget class alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WindowHandleClassData
	{
		public WidgetClassData ParentClass;
	}

	public abstract class WindowHandleClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowHandleClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class WindowHandleClassOwnedHandle : WindowHandleClassHandle
	{
		public WindowHandleClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static WindowHandleClassOwnedHandle Create()
		{
			return new WindowHandleClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<WindowHandleClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
