/*
 * Mirrors the native font chooser interface table as a sequential struct and wraps pointers to
 * such a block in SafeHandles. Create allocates a zeroed block with GLib's allocator, and the
 * owned handle returns it to GLib's free on release. Equality and hashing compare only the wrapped
 * address, so separate handle objects over one block count as equal and share a hash code.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkFontChooserIface: the GTypeInterface (two pointers), seven slots
	/// (get_font_family, get_font_face, get_font_size, set_filter_func, font_activated,
	/// set_font_map, get_font_map) and ten padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct FontChooserIfaceData {
		public IntPtr GType;
		public IntPtr GInstanceType;
		public IntPtr GetFontFamily;
		public IntPtr GetFontFace;
		public IntPtr GetFontSize;
		public IntPtr SetFilterFunc;
		public IntPtr FontActivated;
		public IntPtr SetFontMap;
		public IntPtr GetFontMap;
		public IntPtr Padding0;
		public IntPtr Padding1;
		public IntPtr Padding2;
		public IntPtr Padding3;
		public IntPtr Padding4;
		public IntPtr Padding5;
		public IntPtr Padding6;
		public IntPtr Padding7;
		public IntPtr Padding8;
		public IntPtr Padding9;
	}

	public abstract class FontChooserIfaceHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected FontChooserIfaceHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (FontChooserIfaceHandle? other) {
			if(other is null)
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object? obj) {
			if(ReferenceEquals(this, obj))
				return true;
			return Equals (obj as FontChooserIfaceHandle);
		}

		public override int GetHashCode () {
			return handle.GetHashCode();
		}
	}

	public class FontChooserIfaceOwnedHandle : FontChooserIfaceHandle {
		public FontChooserIfaceOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// A zeroed block of the struct's size in GLib memory, freed with the handle.
		/// </summary>
		public static FontChooserIfaceOwnedHandle Create()
		{
			// The unmanaged size comes from 19 pointer fields (two type fields, seven slots, ten
			// padding), which is 152 bytes in a 64-bit process and 76 bytes in a 32-bit one.
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<FontChooserIfaceData>());
			// Writing a default struct zeroes every field so that no slot holds a stray function
			// pointer. The false argument skips freeing any old contents first.
			Marshal.StructureToPtr(default(FontChooserIfaceData), handle, false);
			return new FontChooserIfaceOwnedHandle(handle);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
