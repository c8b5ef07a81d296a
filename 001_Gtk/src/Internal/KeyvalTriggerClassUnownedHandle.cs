/*
 * Wraps a borrowed keyval trigger class pointer with ownsHandle false; its ReleaseHandle throws
 * instead of freeing anything.
 */
namespace Gtk.Internal {
	using System;

	public class KeyvalTriggerClassUnownedHandle : KeyvalTriggerClassHandle {
		internal KeyvalTriggerClassUnownedHandle () : base (false) {}
		public KeyvalTriggerClassUnownedHandle (IntPtr ptr) : base (false) => SetHandle (ptr);
		protected override bool ReleaseHandle () => throw new Exception ("UnownedHandle must not be freed");
	}
}
