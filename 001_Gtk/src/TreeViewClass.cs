/*
 * Wraps an owned native handle in a sealed class whose equality and hash code both follow that
 * handle, so two wrappers of one handle compare equal.
 */
namespace Gtk {

	using System;

	public sealed class TreeViewClass {
		public Gtk.Internal.TreeViewClassOwnedHandle Handle { get; }
		public TreeViewClass(Gtk.Internal.TreeViewClassOwnedHandle handle) { Handle = handle; }
		public TreeViewClass() : this(Gtk.Internal.TreeViewClassOwnedHandle.Create()) {
		}
		/// <summary>
		/// A null argument gives false and the same instance gives true before the handles are
		/// compared.
		/// </summary>
		public bool Equals(TreeViewClass other)
		{
			if (other == null) {
				return false;
			}
			if (ReferenceEquals(this, other)) {
				return true;
			}
			return Handle.Equals(other.Handle);
		}
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			return Equals(obj as TreeViewClass);
		}
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
}
