/*
 * Non-owning handle over a PasswordEntryClass structure whose memory stays in the care of native
 * code.
 */
namespace Gtk.Internal
{
    public class PasswordEntryClassUnownedHandle : PasswordEntryClassHandle
    {
        private static PasswordEntryClassUnownedHandle nullHandle;

        /// <summary>
        /// Created on first access and then shared; it holds a zero pointer.
        /// </summary>
        public static PasswordEntryClassUnownedHandle NullHandle
        {
            get { return nullHandle ?? (nullHandle = new PasswordEntryClassUnownedHandle()); }
        }

        internal PasswordEntryClassUnownedHandle() : base(false)
        {
        }

        public PasswordEntryClassUnownedHandle(System.IntPtr ptr) : base(false)
        {
            SetHandle (ptr);
        }

        /// <summary>
        /// Because ownsHandle is false, SafeHandle skips this on disposal, and the exception fires
        /// only on a direct call.
        /// </summary>
        protected override bool ReleaseHandle ()
        {
            throw new System.Exception("UnownedHandle must not be freed");
        }
    }
}
