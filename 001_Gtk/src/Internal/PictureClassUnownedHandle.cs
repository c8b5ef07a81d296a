/*
 * Non-owning handle over a PictureClassData block. Copy duplicates the block into a new GLib
 * allocation wrapped by an owned handle that frees it.
 */
namespace Gtk.Internal
{
	public class PictureClassUnownedHandle : PictureClassHandle
	{
		private static PictureClassUnownedHandle nullHandle;

		public static PictureClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new PictureClassUnownedHandle ()); }
		}

		internal PictureClassUnownedHandle() : base(false)
		{
		}

		public PictureClassUnownedHandle(System.IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		public PictureClassOwnedHandle Copy()
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PictureClassData>();
			// The copy covers Marshal.SizeOf PictureClassData bytes, so the source pointer must
			// point to a block at least that large.
			var newPtr = GLib.Functions.Memdup2(handle, (nuint)size);
			return new PictureClassOwnedHandle(newPtr);
		}

		/// <summary>
		/// ownsHandle is false, so SafeHandle does not invoke this during disposal.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
