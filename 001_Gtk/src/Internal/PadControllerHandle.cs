/*
 * Wraps a native pointer in a handle deriving from EventControllerHandle, adding only constructors
 * and a factory that creates the native object.
 */
using System;

namespace Gtk.Internal
{
	public class PadControllerHandle : Gtk.Internal.EventControllerHandle
	{
		/// <summary>
		/// Adds no state, so behaviour comes from EventControllerHandle.
		/// </summary>
		public PadControllerHandle (IntPtr handle) : base(handle)
		{
		}

		public PadControllerHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Creates the native object from T's GType and the construct arguments, passing ownsHandle
		/// true so the returned handle owns it.
		/// </summary>
		public static PadControllerHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider => new PadControllerHandle (GObject.Internal.Object.NewWithProperties (T.GetGType (), constructArguments), true);
	}
}
