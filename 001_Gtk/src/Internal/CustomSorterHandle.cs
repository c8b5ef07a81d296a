/*
 * Handle type for native custom sorter instances, inheriting all of SorterHandle's behaviour.
 */
namespace Gtk.Internal {
	using System;


	public class CustomSorterHandle : Gtk.Internal.SorterHandle {
		public CustomSorterHandle (IntPtr handle) : base (handle) { }
	}

}
