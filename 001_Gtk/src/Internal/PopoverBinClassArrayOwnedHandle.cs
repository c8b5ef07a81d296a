/*
 * Copies the native structs of several PopoverBinClass wrappers into one contiguous block that
 * this handle owns. Create sizes the block with MallocN from the element count and the
 * Marshal.SizeOf result. The handle frees the block with GLib Free on release.
 */
namespace Gtk.Internal
{
	public class PopoverBinClassArrayOwnedHandle : PopoverBinClassArrayHandle
	{
		private PopoverBinClassArrayOwnedHandle(System.IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}
		public static unsafe PopoverBinClassArrayOwnedHandle Create(Gtk.PopoverBinClass[] data)
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PopoverBinClassData>();
			var ptr = (PopoverBinClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)size);
			var currentPtr = ptr;
			for (var i = 0; i < data.Length; i++)
			{
				// Each wrapper must still hold a live native pointer, because its bytes are read
				// from there.
				var currentData = (PopoverBinClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(currentData, currentPtr, size, size);
				// Moves forward by size bytes; for a size of 32, elements land at offsets 0, 32,
				// 64 and so on.
				currentPtr = (PopoverBinClassData*)((byte*)currentPtr + size);
			}
			return new PopoverBinClassArrayOwnedHandle((System.IntPtr)ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
