/*
 * Packs managed PasswordEntryBufferClass wrappers into one contiguous native array that this
 * handle owns. Create allocates room for every element with MallocN and copies the native struct
 * bytes of each wrapper in order. When released, the handle frees the whole block with GLib Free.
 */
namespace Gtk.Internal
{
    public class PasswordEntryBufferClassArrayOwnedHandle : PasswordEntryBufferClassArrayHandle
    {
        private PasswordEntryBufferClassArrayOwnedHandle(System.IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }
        public static unsafe PasswordEntryBufferClassArrayOwnedHandle Create(Gtk.PasswordEntryBufferClass[] data)
        {
            var size = System.Runtime.InteropServices.Marshal.SizeOf<PasswordEntryBufferClassData>();
            // MallocN reserves count times size bytes; for example, 3 elements of 40 bytes need
            // 120 bytes.
            var ptr = (PasswordEntryBufferClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)size);
            var currentPtr = ptr;
            for (var i = 0; i < data.Length; i++)
            {
                // Each source wrapper must still hold a live native pointer, because its bytes are
                // read directly from that pointer.
                var currentData = (PasswordEntryBufferClassData*)data[i].Handle.DangerousGetHandle();
                System.Buffer.MemoryCopy(currentData, currentPtr, size, size);
                // Incrementing a typed pointer moves it forward by one
                // PasswordEntryBufferClassData element.
                currentPtr++;
            }
            return new PasswordEntryBufferClassArrayOwnedHandle((System.IntPtr)ptr);
        }

        protected override bool ReleaseHandle ()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
