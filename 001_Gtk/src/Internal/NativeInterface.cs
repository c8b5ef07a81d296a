/*
 * Class with only a public parameterless constructor and no state.
 */
#nullable enable
namespace Gtk.Internal {
	public class NativeInterface {
		public NativeInterface() {}
	}
}
