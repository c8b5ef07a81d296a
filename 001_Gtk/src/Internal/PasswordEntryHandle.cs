/*
 * Typed widget handle for a password entry; the pointer goes straight to WidgetHandle.
 */
namespace Gtk.Internal
{
	public class PasswordEntryHandle : WidgetHandle
	{
		public PasswordEntryHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
