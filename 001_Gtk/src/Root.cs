#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkRoot</c> is the interface of widgets at the top of a widget tree: windows.
	/// </summary>
	public interface Root : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Root.GetGType();

		Gdk.Display GetDisplay();

		Gtk.Widget? GetFocus();

		void SetFocus(Gtk.Widget? focus);
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Root
	{
		[DllImport("Gtk", EntryPoint = "gtk_root_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_root_get_display")]
		public static extern IntPtr GetDisplay(IntPtr self);

		/// <summary>
		/// Zero when no widget has the focus.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_root_get_focus")]
		public static extern IntPtr GetFocus(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_root_set_focus")]
		public static extern void SetFocus(IntPtr self, IntPtr focus);
	}
}
