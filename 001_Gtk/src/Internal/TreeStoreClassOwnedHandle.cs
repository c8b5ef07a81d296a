/*
 * Wraps a GLib-allocated GtkTreeStoreClass block in a SafeHandle. Validity, equality and hashing
 * use the address, and the owned subclass frees the block with g_free once released.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Equality compares addresses only, as the wrapper's equality expects.
	/// </summary>
	public abstract class TreeStoreClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected TreeStoreClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public bool Equals(TreeStoreClassHandle? other)
		{
			if (other == null) return false;
			if (this == other) return true;
			// Handles are equal by address, even when they are separate managed objects.
			return handle.Equals (other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return Equals (obj as TreeStoreClassHandle);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class TreeStoreClassOwnedHandle : TreeStoreClassHandle {
		public TreeStoreClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zeroed structure with GLib: sizeof(GtkTreeStoreClass), 200 bytes on LP64.
		/// </summary>
		public static TreeStoreClassOwnedHandle Create()
		{
			// Allocates a fixed 200 bytes for the class structure.
			return new TreeStoreClassOwnedHandle(GLib.Functions.Malloc(200));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
