using System;

namespace Gtk.Internal
{
	public class PadControllerHandle : Gtk.Internal.EventControllerHandle
	{
		/// <summary>
		/// Adds no members, so behaviour comes from EventControllerHandle.
		/// </summary>
		public PadControllerHandle (IntPtr handle) : base(handle)
		{
		}
	}
}
