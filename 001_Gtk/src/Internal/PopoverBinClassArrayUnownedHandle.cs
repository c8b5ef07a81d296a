/*
 * Reads a native PopoverBinClass array owned elsewhere. ToNullableArray walks it in steps of
 * Marshal.SizeOf and duplicates each element through an unowned handle's Copy, so each returned
 * PopoverBinClass wraps its own owned memory. ToArray throws in the case where ToNullableArray
 * would return null.
 */
namespace Gtk.Internal
{
	public class PopoverBinClassArrayUnownedHandle : PopoverBinClassArrayHandle
	{
		private static PopoverBinClassArrayUnownedHandle nullHandle;

		public static PopoverBinClassArrayUnownedHandle NullHandle {
			// Built on first access and then reused; its zero pointer makes IsInvalid true.
			get { return nullHandle ?? (nullHandle = new PopoverBinClassArrayUnownedHandle ()); }
		}

		private int length;

		internal PopoverBinClassArrayUnownedHandle() : base(false)
		{
		}

		public PopoverBinClassArrayUnownedHandle(System.IntPtr ptr, int length) : this()
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.PopoverBinClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// Only the length argument controls how many elements are read; it must fit within the
		/// native block.
		/// </summary>
		public Gtk.PopoverBinClass[] ToNullableArray(int length)
		{
			if(IsInvalid)
				return null;
			var array = new Gtk.PopoverBinClass [length];
			var currentHandle = handle;
			for (int i = 0 ; i < length ; i++) {
				var currentOwnedHandle = new PopoverBinClassUnownedHandle(currentHandle)
					.Copy();
				array[i] = new Gtk.PopoverBinClass(currentOwnedHandle);
				// For a struct size of 32 and a length of 3, elements are read at handle+0,
				// handle+32 and handle+64.
				currentHandle += System.Runtime.InteropServices.Marshal.SizeOf<PopoverBinClassData>();
			};
			return array;
		}

		protected override bool ReleaseHandle ()
		{
			// Disposal skips this method because ownsHandle is false.
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
