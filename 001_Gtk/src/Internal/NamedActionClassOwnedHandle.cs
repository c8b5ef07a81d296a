/*
 * Owned handle for a named-action class struct that supports neither copying nor freeing:
 * FromUnowned and ReleaseHandle both throw NotSupportedException, so only wrapping an existing
 * pointer works.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NamedActionClassOwnedHandle : NamedActionClassHandle {
		internal NamedActionClassOwnedHandle() : base (true) {}

		public NamedActionClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static NamedActionClassOwnedHandle FromUnowned(IntPtr ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle ()
		{
			throw new NotSupportedException ("Can't free this handle");
		}
	}
}
