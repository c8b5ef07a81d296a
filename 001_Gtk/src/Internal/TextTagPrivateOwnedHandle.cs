/*
 * Holds a GLib-allocated GtkTextTagPrivate block. Validity, equality and hashing all go by
 * address, and the owned handle frees the block with g_free on release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Equality compares addresses only, as the wrapper's equality expects.
	/// </summary>
	public abstract class TextTagPrivateHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected TextTagPrivateHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public bool Equals(TextTagPrivateHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			// Two distinct handle objects count as equal when they hold the same address.
			return handle.Equals (other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return Equals (obj as TextTagPrivateHandle);
		}

		public override int GetHashCode ()
		{
			// Hashes the address, consistent with Equals.
			return handle.GetHashCode ();
		}
	}

	public class TextTagPrivateOwnedHandle : TextTagPrivateHandle {
		public TextTagPrivateOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
