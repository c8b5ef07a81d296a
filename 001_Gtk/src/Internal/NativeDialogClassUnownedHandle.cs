/*
 * Points at a native-dialog class struct owned elsewhere; Copy duplicates its bytes into a new
 * owned handle, so the copy stays valid after the source is gone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NativeDialogClassUnownedHandle : NativeDialogClassHandle {
		static NativeDialogClassUnownedHandle? nullHandle;
		/// <summary>
		/// Shared invalid instance over IntPtr.Zero, created on first use.
		/// </summary>
		public static NativeDialogClassUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NativeDialogClassUnownedHandle ());
			}
		}

		internal NativeDialogClassUnownedHandle() : base (false) {}

		public NativeDialogClassUnownedHandle(IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public NativeDialogClassOwnedHandle Copy()
		{
			int dataStructureSize = Marshal.SizeOf<NativeDialogClassData>();
			return new NativeDialogClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)dataStructureSize));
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
