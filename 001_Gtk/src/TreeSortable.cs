/*
 * Exposes the GtkTreeSortable interface to managed code and binds its native sort functions as raw
 * entry points. The managed interface only reports its GType, and each implementing class calls
 * these externs with its own pointer.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkTreeSortable</c> is the interface of tree models that can sort their rows. Each
	/// implementing class binds its members itself.
	/// </summary>
	public interface TreeSortable : GObject.NativeObject
	{
		/// <summary>
		/// A static interface member: the GObject layer asks the interface type itself, not an
		/// instance, for its GType, so the lookup goes straight to the native getter.
		/// </summary>
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.TreeSortable.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class TreeSortable
	{
		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_has_default_sort_func")]
		public static extern bool HasDefaultSortFunc(IntPtr sortable);

		/// <summary>
		/// The marshaller passes the sort delegates as function pointers and does not keep them
		/// alive after this call returns, so the caller must hold them until native code calls
		/// destroy.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_set_default_sort_func")]
		public static extern void SetDefaultSortFunc(IntPtr sortable, Gtk.Internal.TreeIterCompareFunc sortFunc, IntPtr userData, GLib.Internal.DestroyNotify destroy);

		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_set_sort_column_id")]
		public static extern void SetSortColumnId(IntPtr sortable, int sortColumnId, Gtk.SortType order);

		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_set_sort_func")]
		public static extern void SetSortFunc(IntPtr sortable, int sortColumnId, Gtk.Internal.TreeIterCompareFunc sortFunc, IntPtr userData, GLib.Internal.DestroyNotify destroy);

		[DllImport("Gtk", EntryPoint = "gtk_tree_sortable_sort_column_changed")]
		public static extern void SortColumnChanged(IntPtr sortable);
	}
}
