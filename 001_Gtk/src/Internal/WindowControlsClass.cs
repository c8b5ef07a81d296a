/*
 * Declares an empty class with no fields, methods or behaviour.
 */
using GLib;

namespace Gtk.Internal {
	public class WindowControlsClass {

	}
}
