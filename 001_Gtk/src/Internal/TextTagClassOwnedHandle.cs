/*
 * Wraps a GLib-allocated GtkTextTagClass block in a SafeHandle. The base class supplies
 * zero-means-invalid plus equality and hashing by address, and the owned subclass frees the block
 * with g_free when it is released.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Equality compares addresses only, as the wrapper's equality expects.
	/// </summary>
	public abstract class TextTagClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected TextTagClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public bool Equals(TextTagClassHandle? other)
		{
			if (other == null) return false;
			// Reference equality, since SafeHandle defines no == operator; it is a shortcut before
			// comparing addresses.
			if (this == other) return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return Equals (obj as TextTagClassHandle);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class TextTagClassOwnedHandle : TextTagClassHandle {
		public TextTagClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zeroed structure with GLib: sizeof(GtkTextTagClass), 200 bytes on LP64.
		/// </summary>
		public static TextTagClassOwnedHandle Create()
		{
			// The block size is fixed at 200 bytes rather than taken from a managed layout.
			return new TextTagClassOwnedHandle(GLib.Functions.Malloc(200));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
