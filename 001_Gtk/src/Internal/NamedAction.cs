/*
 * P/Invoke bindings for a named shortcut action: its type id, creation from a non-null UTF-8 name,
 * and reading that name back as a string handle the caller does not own.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NamedAction {
		[DllImport("Gtk", EntryPoint = "gtk_named_action_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_named_action_get_action_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetActionName(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_named_action_new")]
		public static extern nint New(GLib.Internal.NonNullableUtf8StringHandle name);
	}
}
