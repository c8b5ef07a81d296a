/*
 * Handle type for native directory list objects, reusing ObjectHandle unchanged.
 */
namespace Gtk.Internal {
	using System;


	public class DirectoryListHandle : GObject.Internal.ObjectHandle {
		public DirectoryListHandle (IntPtr handle) : base (handle) { }
	}

}
