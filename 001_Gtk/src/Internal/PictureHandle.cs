/*
 * Typed widget handle for a picture; the pointer is passed to WidgetHandle.
 */
namespace Gtk.Internal
{
	public class PictureHandle : WidgetHandle
	{
		public PictureHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
