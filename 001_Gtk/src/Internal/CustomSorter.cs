/*
 * P/Invoke bindings for the native custom sorter: its GType, construction from a compare delegate,
 * and replacement of that delegate. Each delegate is paired with user data and a destroy notifier
 * for that data.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class CustomSorter {

		[DllImport("Gtk", EntryPoint = "gtk_custom_sorter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_custom_sorter_set_sort_func")]
		public static extern void SetSortFunc(IntPtr self, GLib.Internal.CompareDataFunc sortFunc, IntPtr userData, GLib.Internal.DestroyNotify userDestroy);

		[DllImport("Gtk", EntryPoint = "gtk_custom_sorter_new")]
		public static extern IntPtr New(GLib.Internal.CompareDataFunc sortFunc, IntPtr userData, GLib.Internal.DestroyNotify userDestroy);
	}
}
