/*
 * Mirrors the native color chooser interface table as a sequential struct and wraps pointers to
 * such a block in SafeHandles. Create allocates a zeroed block with GLib's allocator. The owned
 * handle returns that block to GLib's free when it is released, so allocation and release stay
 * within one allocator pair. Equality and hashing compare only the wrapped address, so two handle
 * objects over the same block count as equal and hash alike.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkColorChooserInterface: the GTypeInterface (two pointers), four slots
	/// (get_rgba, set_rgba, add_palette, color_activated) and twelve padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ColorChooserInterfaceData {
		public IntPtr GType;
		public IntPtr GInstanceType;
		public IntPtr GetRgba;
		public IntPtr SetRgba;
		public IntPtr AddPalette;
		public IntPtr ColorActivated;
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
		public IntPtr Padding10;
		public IntPtr Padding11;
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
			// Marshal.SizeOf gives the unmanaged size of 18 pointer fields (two type fields, four
			// slots, twelve padding), which is 144 bytes in a 64-bit process and 72 bytes in a
			// 32-bit one.
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ColorChooserInterfaceData>());
			// Writing a default struct sets every field to zero, so each slot starts empty. The
			// false argument means no old contents are freed before the write.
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
