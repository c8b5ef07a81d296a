/*
 * Common base for native PopoverBinClass array handles: it starts at IntPtr.Zero, treats zero as
 * invalid, and leaves ownership to its subclasses.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;

	public abstract class PopoverBinClassArrayHandle : System.Runtime.InteropServices.SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

        protected PopoverBinClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
	}
}
