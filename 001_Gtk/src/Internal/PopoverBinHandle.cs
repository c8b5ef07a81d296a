/*
 * Typed widget handle for a popover bin; it forwards the pointer to WidgetHandle.
 */
namespace Gtk.Internal
{
	public class PopoverBinHandle : WidgetHandle
	{
		public PopoverBinHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
