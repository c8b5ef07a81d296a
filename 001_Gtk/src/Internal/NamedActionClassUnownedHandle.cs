/*
 * Wraps a named-action class pointer without owning it; NullHandle is a shared instance over
 * IntPtr.Zero built on first use, and ReleaseHandle throws because the memory is not this handle's
 * to free.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NamedActionClassUnownedHandle : NamedActionClassHandle {
		static NamedActionClassUnownedHandle? nullHandle;
		public static NamedActionClassUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NamedActionClassUnownedHandle ());
			}
		}

		internal NamedActionClassUnownedHandle() : base (false) {}

		public NamedActionClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
