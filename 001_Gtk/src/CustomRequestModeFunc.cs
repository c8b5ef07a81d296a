using System;

namespace Gtk
{
	/// <summary>
	/// Returns the size request mode that widget prefers.
	/// </summary>
	public delegate Gtk.SizeRequestMode CustomRequestModeFunc(Gtk.Widget widget);
}

namespace Gtk.Internal
{
	public delegate Gtk.SizeRequestMode CustomRequestModeFunc(IntPtr widget);
}
