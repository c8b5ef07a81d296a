/*
 * Owned handle over a PasswordEntryClass structure that supports neither copying nor freeing:
 * FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
namespace Gtk.Internal
{
	public class PasswordEntryClassOwnedHandle : PasswordEntryClassHandle
	{
        /// <summary>
        /// Leaves the pointer at its starting value of IntPtr.Zero.
        /// </summary>
        internal PasswordEntryClassOwnedHandle() : base(true)
        {
        }
        
        public PasswordEntryClassOwnedHandle(System.IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }
        
        public static PasswordEntryClassOwnedHandle FromUnowned(System.IntPtr ptr)
        {
            throw new System.NotSupportedException("Can't create a copy of this handle");
        }

        protected override bool ReleaseHandle ()
        {
            throw new System.NotSupportedException("Can't free this handle");
        }
    }
}
