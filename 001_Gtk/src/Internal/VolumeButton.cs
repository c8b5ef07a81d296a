/*
 * Binds GtkVolumeButton's type lookup and argument-free constructor; the constructor returns a
 * bare native pointer.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkVolumeButton.
	/// </summary>
	public class VolumeButton
	{
		[DllImport("Gtk", EntryPoint = "gtk_volume_button_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_volume_button_new")]
		public static extern nint New();
	}
}
