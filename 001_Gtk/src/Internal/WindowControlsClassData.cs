/*
 * Describes GtkWindowControlsClass, whose only field is the widget class, and declares abstract
 * SafeHandle bases for one such class struct or an array of them; both treat a zero pointer as
 * invalid.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkWindowControlsClass, a final type: the widget class alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WindowControlsClassData
	{
		public WidgetClassData ParentClass;
	}

	public abstract class WindowControlsClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowControlsClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public abstract class WindowControlsClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowControlsClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}
}
