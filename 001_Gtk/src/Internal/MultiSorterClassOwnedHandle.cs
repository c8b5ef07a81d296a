/*
 * Owns one GLib-allocated multi-sorter class struct: it can allocate a default-valued one, write
 * its contents to another address, or duplicate it, and frees its memory through
 * GLib.Functions.Free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSorterClassOwnedHandle : MultiSorterClassHandle {
		internal MultiSorterClassOwnedHandle() : base (true) {}

		public MultiSorterClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static MultiSorterClassOwnedHandle Create()
		{
			IntPtr tmp = GLib.Functions.Malloc((nuint)Marshal.SizeOf<MultiSorterClassData>());
			// fDeleteOld is false because the block is fresh from Malloc and holds no earlier
			// contents to clean up.
			Marshal.StructureToPtr(default(MultiSorterClassData), tmp, false);
			return new MultiSorterClassOwnedHandle(tmp);
		}

		public void CopyTo(IntPtr ptr)
		{
			// The struct is marshalled out and back in, and fDeleteOld false leaves whatever sat
			// at ptr before untouched.
			Marshal.StructureToPtr(Marshal.PtrToStructure<MultiSorterClassData>(handle), ptr, false);
		}

		public MultiSorterClassUnownedHandle UnownedCopy()
		{
			int dataStructureSize = Marshal.SizeOf<MultiSorterClassData>();
			// Memdup2 gives a separate block, but it is wrapped in an unowned handle, so its
			// lifetime is not tied to the returned handle.
			return new MultiSorterClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)dataStructureSize));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
