/*
 * Points at a multi-sorter class struct owned elsewhere; Copy duplicates its bytes into a new
 * owned handle, so the copy stays valid after the source is gone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSorterClassUnownedHandle : MultiSorterClassHandle {
		static MultiSorterClassUnownedHandle? nullHandle;
		/// <summary>
		/// Shared invalid instance over IntPtr.Zero, created on first use.
		/// </summary>
		public static MultiSorterClassUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new MultiSorterClassUnownedHandle ());
			}
		}

		internal MultiSorterClassUnownedHandle() : base (false) {}

		public MultiSorterClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public MultiSorterClassOwnedHandle Copy()
		{
			int dataStructureSize = Marshal.SizeOf<MultiSorterClassData>();
			return new MultiSorterClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)dataStructureSize));
		}

		/// <summary>
		/// ownsHandle is false, so SafeHandle does not call this; the throw marks memory that this
		/// handle may not free.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
