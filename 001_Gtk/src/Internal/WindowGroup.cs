namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for window groups, which scope grabs and modality to a set of windows.
	/// </summary>
	public class WindowGroup
	{
		///<summary>Get the <see cref="GLib.GType"/> registered with GObject for this class.</summary>
		/// <returns>The <see cref="GLib.GType" /></returns>
	[DllImport("Gtk", EntryPoint = "gtk_window_group_get_type")]
	public static extern nuint GetGType();

		///<param name="window">
		///A <see cref="Gtk.Window.Handle"/>
		///</param>
	[DllImport("Gtk", EntryPoint = "gtk_window_group_add_window")]
		public static extern void AddWindow(
			nint windowGroup, nint window);

		///<param name="window">
		///A <see cref="Gtk.Window.Handle"/>
		///</param>
	[DllImport("Gtk", EntryPoint = "gtk_window_group_remove_window")]
		public static extern void RemoveWindow(
			nint windowGroup, nint window);

	/// <summary>
	/// Returns a raw pointer to a new group; the caller is responsible for its lifetime.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_group_new")]
	public static extern nint New();

	}
}
