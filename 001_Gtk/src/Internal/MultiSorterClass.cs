/*
 * Empty class with no members, carrying no data or behaviour of its own.
 */
#nullable enable
namespace Gtk.Internal {
	public class MultiSorterClass {
	}
}
