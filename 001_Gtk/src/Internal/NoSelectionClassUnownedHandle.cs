/*
 * Points at a no-selection class struct owned elsewhere; Copy duplicates its bytes into a new
 * owned handle, so the copy stays valid after the source is gone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NoSelectionClassUnownedHandle : NoSelectionClassHandle {
		static NoSelectionClassUnownedHandle? nullHandle;
		/// <summary>
		/// Shared invalid instance over IntPtr.Zero, created on first use.
		/// </summary>
		public static NoSelectionClassUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NoSelectionClassUnownedHandle ());
			}
		}

		internal NoSelectionClassUnownedHandle() : base (false) {}

		public NoSelectionClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public NoSelectionClassOwnedHandle Copy()
		{
			int dataStructureSize = Marshal.SizeOf<NoSelectionClassData>();
			return new NoSelectionClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)dataStructureSize));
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
