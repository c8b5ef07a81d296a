/*
 * Owns a GLib-allocated PictureClassData block. Create allocates the block and fills it with a
 * default struct. CopyTo writes the contents into memory provided by the caller. UnownedCopy
 * duplicates the bytes into memory that the returned handle will not free. ReleaseHandle frees the
 * block with GLib Free.
 */
namespace Gtk.Internal
{
	public class PictureClassOwnedHandle : PictureClassHandle
	{
		internal PictureClassOwnedHandle() : base(true)
		{
		}
		
		public PictureClassOwnedHandle(System.IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}
		
		public static PictureClassOwnedHandle Create()
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PictureClassData>();
			var newPtr = GLib.Functions.Malloc((nuint)size);
			var data = default(PictureClassData);
			// Writing a default struct fills fields that Malloc leaves uninitialized; false means
			// nothing at newPtr is freed first.
			System.Runtime.InteropServices.Marshal.StructureToPtr(data, newPtr, false);
			return new PictureClassOwnedHandle(newPtr);
		}

		public void CopyTo (System.IntPtr ptr)
		{
			var new_data = System.Runtime.InteropServices.Marshal.PtrToStructure<PictureClassData>(handle);
			// The destination must hold at least Marshal.SizeOf PictureClassData bytes; false
			// leaves whatever was there without freeing it.
			System.Runtime.InteropServices.Marshal.StructureToPtr(new_data, ptr, false);
		}

		public PictureClassUnownedHandle UnownedCopy()
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PictureClassData>();
			// Memdup2 makes a fresh copy of size bytes; because the returned handle does not own
			// it, whoever receives it must arrange for it to be freed.
			var newPtr = GLib.Functions.Memdup2(handle, (nuint)size);
			return new PictureClassUnownedHandle(newPtr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
