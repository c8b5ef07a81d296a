/*
 * Owned handle for a never-trigger class struct that supports neither copying nor freeing:
 * FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NeverTriggerClassOwnedHandle : NeverTriggerClassHandle {
		internal NeverTriggerClassOwnedHandle() : base (true) {}

		public NeverTriggerClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static NeverTriggerClassOwnedHandle FromUnowned(IntPtr ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle ()
		{
			throw new NotSupportedException ("Can't free this handle");
		}
	}
}
