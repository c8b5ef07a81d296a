using System;

namespace Gtk
{
	/// <summary>
	/// Measures widget along orientation for forSize (-1 when unknown); baselines are -1 when
	/// the widget has none.
	/// </summary>
	public delegate void CustomMeasureFunc(Gtk.Widget widget, Gtk.Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline);
}

namespace Gtk.Internal
{
	public delegate void CustomMeasureFunc(IntPtr widget, Gtk.Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline);
}
