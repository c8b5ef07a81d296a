/*
 * P/Invoke bindings for a no-selection model: type id, creation around an existing list model, and
 * getting or replacing that wrapped model.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NoSelection {
		[DllImport("Gtk", EntryPoint = "gtk_no_selection_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_no_selection_get_model")]
		public static extern nint GetModel(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_no_selection_set_model")]
		public static extern void SetModel(nint self, nint model);

		[DllImport("Gtk", EntryPoint = "gtk_no_selection_new")]
		public static extern nint New(nint model);
	}
}
