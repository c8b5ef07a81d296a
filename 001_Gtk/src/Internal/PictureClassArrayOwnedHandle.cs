/*
 * Packs the native structs of several PictureClass wrappers into one contiguous block that this
 * handle owns. Create allocates the block with MallocN and copies each element in order. The
 * handle frees the block with GLib Free when released.
 */
namespace Gtk.Internal
{
	public class PictureClassArrayOwnedHandle : PictureClassArrayHandle
	{
		private PictureClassArrayOwnedHandle(System.IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}
		public static unsafe PictureClassArrayOwnedHandle Create(Gtk.PictureClass[] data)
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PictureClassData>();
			var ptr = (PictureClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)size);
			var currentPtr = ptr;
			for (var i = 0; i < data.Length; i++)
			{
				var currentData = (PictureClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(currentData, currentPtr, size, size);
				// Advances by the Marshal.SizeOf byte count, so element i starts at offset i times
				// size; for a size of 40, the third element starts at byte 80.
				currentPtr = (PictureClassData*)((byte*)currentPtr + size);
			}
			return new PictureClassArrayOwnedHandle((System.IntPtr)ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
