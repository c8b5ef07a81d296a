#pragma warning disable CS1591

namespace Gtk
{
	public enum ContentFit
	{
		Fill = 0,
		Contain = 1,
		Cover = 2,
		ScaleDown = 3
	}

	/// <summary>
	/// GTK 4.14 (gtkenums.h); GTK 4.8 has no GtkGraphicsOffload.
	/// </summary>
	public enum GraphicsOffloadEnabled
	{
		Enabled = 0,
		Disabled = 1
	}
}
