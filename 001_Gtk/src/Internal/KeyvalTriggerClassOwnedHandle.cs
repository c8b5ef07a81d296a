/*
 * Wraps a keyval trigger class pointer as owned; releasing it throws NotSupportedException rather
 * than freeing memory.
 */
namespace Gtk.Internal {
	using System;

	public class KeyvalTriggerClassOwnedHandle : KeyvalTriggerClassHandle {
		internal KeyvalTriggerClassOwnedHandle () : base (true) {}
		public KeyvalTriggerClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		protected override bool ReleaseHandle () => throw new NotSupportedException ("Can't free this handle");
	}
}
