/*
 * Wraps a native interface pointer without owning it; NullHandle is a shared instance over
 * IntPtr.Zero built on first use, and ReleaseHandle throws because the memory is not this handle's
 * to free.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	public class NativeInterfaceUnownedHandle : NativeInterfaceHandle {
		static NativeInterfaceUnownedHandle? nullHandle;
		public static NativeInterfaceUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NativeInterfaceUnownedHandle ());
			}
		}

		internal NativeInterfaceUnownedHandle() : base (false) {}

		public NativeInterfaceUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
