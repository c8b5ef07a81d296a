/*
 * Non-owning handle over a PopoverBinClassData block that native code keeps. Copy duplicates the
 * block into fresh GLib memory and returns an owned handle that frees that memory on release.
 */
namespace Gtk.Internal
{
	public class PopoverBinClassUnownedHandle : PopoverBinClassHandle
	{
		private static PopoverBinClassUnownedHandle nullHandle;

		public static PopoverBinClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new PopoverBinClassUnownedHandle ()); }
		}

		internal PopoverBinClassUnownedHandle() : base(false)
		{
		}

		public PopoverBinClassUnownedHandle(System.IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		public PopoverBinClassOwnedHandle Copy()
		{
			var size = System.Runtime.InteropServices.Marshal.SizeOf<PopoverBinClassData>();
			// Copies exactly Marshal.SizeOf PopoverBinClassData bytes, so the source must point to
			// a block at least that large.
			var newPtr = GLib.Functions.Memdup2(handle, (nuint)size);
			return new PopoverBinClassOwnedHandle(newPtr);
		}

		/// <summary>
		/// SafeHandle does not call this on disposal, because the handle was built with ownsHandle
		/// false.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
