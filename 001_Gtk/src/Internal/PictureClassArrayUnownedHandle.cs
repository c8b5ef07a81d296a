/*
 * Reads a native PictureClass array that this handle does not own. ToNullableArray wraps each
 * element in an unowned handle and duplicates it through Copy, so every returned PictureClass
 * holds its own owned memory. ToArray turns a null result from an invalid pointer into an
 * InvalidOperationException.
 */
namespace Gtk.Internal
{
	public class PictureClassArrayUnownedHandle : PictureClassArrayHandle
	{
		private static PictureClassArrayUnownedHandle nullHandle;

		public static PictureClassArrayUnownedHandle NullHandle {
			// The shared zero-pointer instance is built on first use; ToNullableArray on it
			// returns null.
			get { return nullHandle ?? (nullHandle = new PictureClassArrayUnownedHandle ()); }
		}

		private int length;

		internal PictureClassArrayUnownedHandle() : base(false)
		{
		}

		public PictureClassArrayUnownedHandle(System.IntPtr ptr, int length) : this()
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.PictureClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// The length argument alone sets how many elements are read from native memory.
		/// </summary>
		public Gtk.PictureClass[] ToNullableArray(int length)
		{
			if(IsInvalid)
				return null;
			var array = new Gtk.PictureClass [length];
			var currentHandle = handle;
			for (int i = 0 ; i < length ; i++) {
				var currentOwnedHandle = new PictureClassUnownedHandle(currentHandle)
					.Copy();
				array[i] = new Gtk.PictureClass(currentOwnedHandle);
				// With a struct size of 24 and a length of 2, copies are taken at handle+0 and
				// handle+24.
				currentHandle += System.Runtime.InteropServices.Marshal.SizeOf<PictureClassData>();
			};
			return array;
		}

		protected override bool ReleaseHandle ()
		{
			// Never reached through disposal, because the base is constructed with ownsHandle
			// false.
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
