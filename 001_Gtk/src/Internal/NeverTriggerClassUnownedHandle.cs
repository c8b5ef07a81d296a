/*
 * Wraps a never-trigger class pointer without owning it; NullHandle is a shared instance over
 * IntPtr.Zero built on first use, and ReleaseHandle throws because the memory is not this handle's
 * to free.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NeverTriggerClassUnownedHandle : NeverTriggerClassHandle {
		static NeverTriggerClassUnownedHandle? nullHandle;
		public static NeverTriggerClassUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NeverTriggerClassUnownedHandle ());
			}
		}

		internal NeverTriggerClassUnownedHandle() : base (false) {}

		public NeverTriggerClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
