/*
 * Non-owning handle over a PopoverClassData block kept by native code. Copy duplicates the block
 * into new GLib memory behind an owned handle, which frees that memory when released.
 */
namespace Gtk.Internal
{
	public class PopoverClassUnownedHandle : PopoverClassHandle
	{
		private static PopoverClassUnownedHandle nullHandle;

		public static PopoverClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new PopoverClassUnownedHandle ()); }
		}

		internal PopoverClassUnownedHandle() : base(false)
		{
		}

		public PopoverClassUnownedHandle(System.IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		public PopoverClassOwnedHandle Copy()
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PopoverClassData>();
			// Exactly Marshal.SizeOf PopoverClassData bytes are duplicated, so the source must
			// point to at least that many.
			var newPtr = GLib.Functions.Memdup2(handle, (nuint)size);
			return new PopoverClassOwnedHandle(newPtr);
		}

		/// <summary>
		/// Because ownsHandle is false, this method runs only when called directly, never through
		/// disposal.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
