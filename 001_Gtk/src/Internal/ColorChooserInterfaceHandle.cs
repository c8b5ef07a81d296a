namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkColorChooserInterface: the GTypeInterface (two pointers), four slots
	/// (get_rgba, set_rgba, add_palette, color_activated) and twelve padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ColorChooserInterfaceData {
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
	}

	public abstract class ColorChooserInterfaceHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected ColorChooserInterfaceHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (ColorChooserInterfaceHandle? other) {
			if(other is null)
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object? obj) {
			if(ReferenceEquals(this, obj))
				return true;
			return Equals (obj as ColorChooserInterfaceHandle);
		}

		public override int GetHashCode () {
			return handle.GetHashCode();
		}
	}

	public class ColorChooserInterfaceOwnedHandle : ColorChooserInterfaceHandle {
		public ColorChooserInterfaceOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// A zeroed block of the struct's size in GLib memory, freed with the handle.
		/// </summary>
		public static ColorChooserInterfaceOwnedHandle Create()
		{
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ColorChooserInterfaceData>());
			Marshal.StructureToPtr(default(ColorChooserInterfaceData), handle, false);
			return new ColorChooserInterfaceOwnedHandle(handle);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
