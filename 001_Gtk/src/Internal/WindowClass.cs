/*
 * Declares an empty class with no members or behaviour.
 */
using GLib;

namespace Gtk.Internal {
	public class WindowClass {

	}
}
