/*
 * Holds a GLib-allocated GtkTreeStorePrivate block. Equality and hashing go by address, and the
 * owned handle frees the block with g_free on release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Equality compares addresses only, as the wrapper's equality expects.
	/// </summary>
	public abstract class TreeStorePrivateHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected TreeStorePrivateHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public bool Equals(TreeStorePrivateHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return Equals (obj as TreeStorePrivateHandle);
		}

		public override int GetHashCode ()
		{
			// Hashes the address so equal handles land in the same bucket.
			return handle.GetHashCode ();
		}
	}

	public class TreeStorePrivateOwnedHandle : TreeStorePrivateHandle {
		public TreeStorePrivateOwnedHandle(IntPtr ptr) : base (true)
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
