/*
 * P/Invoke bindings that return the never-trigger type id and the object pointer from
 * gtk_never_trigger_get.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NeverTrigger {
		[DllImport("Gtk", EntryPoint = "gtk_never_trigger_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_never_trigger_get")]
		public static extern nint Get();
	}
}
