/*
 * Reads an array of PasswordEntryBufferClassData structs that native code owns, and never frees it
 * itself. ToNullableArray steps through the block one element at a time. It wraps each element in
 * an unowned handle, takes that handle's Copy and builds a PasswordEntryBufferClass from the copy.
 * ToArray does the same, but throws instead of returning null when the pointer is zero.
 */
namespace Gtk.Internal
{
    public class PasswordEntryBufferClassArrayUnownedHandle : PasswordEntryBufferClassArrayHandle
    {
        private static PasswordEntryBufferClassArrayUnownedHandle nullHandle;

        /// <summary>
        /// The instance is created on first access and then shared; its pointer is zero, so
        /// IsInvalid is true and ToNullableArray returns null for it.
        /// </summary>
        public static PasswordEntryBufferClassArrayUnownedHandle NullHandle
        {
            get { return nullHandle ?? (nullHandle = new PasswordEntryBufferClassArrayUnownedHandle()); }
        }

        private int length;

        internal PasswordEntryBufferClassArrayUnownedHandle() : base(false)
        {
        }

        public PasswordEntryBufferClassArrayUnownedHandle(System.IntPtr ptr, int length) : this()
        {
            this.length = length;
            SetHandle(ptr);
        }

        public Gtk.PasswordEntryBufferClass[] ToArray(int length)
        {
            return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }

        /// <summary>
        /// The length parameter sets how many elements are read, so it must not exceed the size of
        /// the native block.
        /// </summary>
        public Gtk.PasswordEntryBufferClass[] ToNullableArray(int length)
        {
            if (IsInvalid)
                return null;
            var array = new Gtk.PasswordEntryBufferClass [length];
            var currentHandle = handle;
            for (int i = 0 ; i < length ; i++) {
                var currentOwnedHandle = new PasswordEntryBufferClassUnownedHandle(currentHandle)
                    .Copy();
                array[i] = new Gtk.PasswordEntryBufferClass(currentOwnedHandle);
                // The step comes from Marshal.SizeOf; with a size of 40 and a length of 3,
                // elements are read at offsets 0, 40 and 80.
                currentHandle += System.Runtime.InteropServices.Marshal.SizeOf<PasswordEntryBufferClassData>();
            };
            return array;
        }

        /// <summary>
        /// The base is built with ownsHandle false, so SafeHandle does not call this on disposal;
        /// the throw runs only on a direct call.
        /// </summary>
        protected override bool ReleaseHandle ()
        {
            throw new System.Exception("UnownedHandle must not be freed");
        }
    }
}
