/*
 * Typed handle for a password entry buffer; it passes the raw pointer to EntryBufferHandle.
 */
namespace Gtk.Internal
{
	public class PasswordEntryBufferHandle : EntryBufferHandle
	{
		public PasswordEntryBufferHandle (System.IntPtr handle) : base (handle)
		{
		}
	}
}
