/*
 * Declares an empty class carrying no members or behaviour.
 */
using GLib;

namespace Gtk.Internal {
	public class WindowGroupClass {

	}
}
