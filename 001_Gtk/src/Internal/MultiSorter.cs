/*
 * Raw P/Invoke entry points into the Gtk library for a multi-sorter: its type id, construction,
 * appending a sorter and removing one by position, with every object passed as a plain nint.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSorter {
		[DllImport("Gtk", EntryPoint = "gtk_multi_sorter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_multi_sorter_append")]
		public static extern void Append(nint self, nint sorter);

		[DllImport("Gtk", EntryPoint = "gtk_multi_sorter_remove")]
		public static extern void Remove(nint self, uint position);

		[DllImport("Gtk", EntryPoint = "gtk_multi_sorter_new")]
		public static extern nint New();
	}
}
