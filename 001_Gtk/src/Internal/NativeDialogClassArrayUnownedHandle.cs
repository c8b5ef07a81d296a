/*
 * Reads a native array of native-dialog class structs that it does not own, turning each element
 * into a Gtk.NativeDialogClass backed by its own copied memory.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NativeDialogClassArrayUnownedHandle : NativeDialogClassArrayHandle {
		/// <summary>
		/// Shared instance built on first use with the parameterless constructor, so it wraps
		/// IntPtr.Zero and is invalid.
		/// </summary>
		static NativeDialogClassArrayUnownedHandle? nullHandle;
		public static NativeDialogClassArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new NativeDialogClassArrayUnownedHandle ());
			}
		}

		int length;

		internal NativeDialogClassArrayUnownedHandle() : base (false) {}

		public NativeDialogClassArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.NativeDialogClass[] ToArray(int length)
		{
			return ToNullableArray (length)
				?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// Returns null for a zero pointer; otherwise walks the given count, so with a 64-byte
		/// struct the fourth element starts 192 bytes in.
		/// </summary>
		public Gtk.NativeDialogClass[]? ToNullableArray(int length)
		{
			if (IsInvalid) return null;
			var result = new Gtk.NativeDialogClass[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				// Copy duplicates the element's bytes, so each wrapper holds memory independent of
				// the source array.
				var element = new NativeDialogClassUnownedHandle (current).Copy ();
				result[i] = new Gtk.NativeDialogClass (element);
				current += Marshal.SizeOf<NativeDialogClassData>();
			}
			return result;
		}

		/// <summary>
		/// With ownsHandle false SafeHandle does not call this; it throws to mark that the memory
		/// is not this handle's to free.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
