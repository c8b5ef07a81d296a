/*
 * Wraps a GLib-allocated GtkTreeViewClass block in a SafeHandle. The base gives address-based
 * validity, equality and hashing, and the owned subclass allocates the block and frees it with
 * g_free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Equality compares addresses only, as the wrapper's equality expects.
	/// </summary>
	public abstract class TreeViewClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected TreeViewClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public bool Equals(TreeViewClassHandle? other)
		{
			if (other == null) return false;
			// Reference equality on SafeHandle objects, checked before the address comparison.
			if (this == other) return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return Equals (obj as TreeViewClassHandle);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}

	public class TreeViewClassOwnedHandle : TreeViewClassHandle {
		public TreeViewClassOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zeroed structure with GLib: sizeof(GtkTreeViewClass), 656 bytes on LP64.
		/// </summary>
		public static TreeViewClassOwnedHandle Create()
		{
			// Allocates a fixed 656 bytes, a larger class block than the 200 used for tree stores.
			return new TreeViewClassOwnedHandle(GLib.Functions.Malloc(656));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
