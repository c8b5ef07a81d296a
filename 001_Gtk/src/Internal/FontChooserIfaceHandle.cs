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
		public IntPtr Slot0;
		public IntPtr Slot1;
		public IntPtr Slot2;
		public IntPtr Slot3;
		public IntPtr Slot4;
		public IntPtr Slot5;
		public IntPtr Slot6;
		public IntPtr Slot7;
		public IntPtr Slot8;
		public IntPtr Slot9;
		public IntPtr Slot10;
		public IntPtr Slot11;
		public IntPtr Slot12;
		public IntPtr Slot13;
		public IntPtr Slot14;
		public IntPtr Slot15;
		public IntPtr Slot16;
		public IntPtr Slot17;
		public IntPtr Slot18;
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
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<FontChooserIfaceData>());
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
