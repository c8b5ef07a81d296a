/*
 * Owned handle for a native interface struct that supports neither copying nor freeing:
 * FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NativeInterfaceOwnedHandle : NativeInterfaceHandle {
		internal NativeInterfaceOwnedHandle() : base (true) {}

		public NativeInterfaceOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static NativeInterfaceOwnedHandle FromUnowned(IntPtr ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle ()
		{
			throw new NotSupportedException ("Can't free this handle");
		}
	}
}
