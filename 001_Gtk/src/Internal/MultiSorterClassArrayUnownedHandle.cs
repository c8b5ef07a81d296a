/*
 * Reads a native array of multi-sorter class structs that it does not own, turning each element
 * into a Gtk.MultiSorterClass backed by its own copied memory.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSorterClassArrayUnownedHandle : MultiSorterClassArrayHandle {
		/// <summary>
		/// Shared instance built on first use with the parameterless constructor, so it wraps
		/// IntPtr.Zero and is invalid.
		/// </summary>
		static MultiSorterClassArrayUnownedHandle? nullHandle;
		public static MultiSorterClassArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new MultiSorterClassArrayUnownedHandle ());
			}
		}

		int length;

		internal MultiSorterClassArrayUnownedHandle() : base (false) {}

		public MultiSorterClassArrayUnownedHandle(IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.MultiSorterClass[] ToArray(int length)
		{
			return ToNullableArray (length)
				?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// Returns null for a zero pointer; otherwise walks the given count, so with a 40-byte
		/// struct the third element starts 80 bytes past the start.
		/// </summary>
		public Gtk.MultiSorterClass[]? ToNullableArray(int length)
		{
			if (IsInvalid) return null;
			var result = new Gtk.MultiSorterClass[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				// Copy duplicates the element's bytes, so each wrapper holds memory independent of
				// the source array.
				var element = new MultiSorterClassUnownedHandle (current).Copy ();
				result[i] = new Gtk.MultiSorterClass (element);
				current += Marshal.SizeOf<MultiSorterClassData>();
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
