/*
 * Handle type for GtkWindowControls widgets, adding nothing to WidgetHandle.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class WindowControlsHandle : WidgetHandle
	{
		public WindowControlsHandle(IntPtr handle) : base(handle) {}
		public WindowControlsHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}
}
