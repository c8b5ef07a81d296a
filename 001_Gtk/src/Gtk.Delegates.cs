namespace Gtk
{
	/// <summary>
	/// Called for each frame while a tick callback is installed; returning false removes it.
	/// </summary>
	public delegate bool TickCallback(System.IntPtr widget, System.IntPtr frameClock, System.IntPtr userData);

	public delegate void WidgetActionActivateFunc(Gtk.Widget widget, string actionName, GLib.Variant? parameter);
}

namespace Gtk.Internal
{
	public delegate void WidgetActionActivateFunc(System.IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle actionName, System.IntPtr parameter);
}
