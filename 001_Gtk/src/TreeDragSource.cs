#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkTreeDragSource</c> is the interface of tree models whose rows can be dragged. Each
	/// implementing class binds its members itself.
	/// </summary>
	public interface TreeDragSource : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.TreeDragSource.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class TreeDragSource
	{
		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_source_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_source_drag_data_delete")]
		public static extern bool DragDataDelete(IntPtr dragSource, TreePathHandle path);

		/// <summary>
		/// Returns a new reference, or zero when the row has no data.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_source_drag_data_get")]
		public static extern IntPtr DragDataGet(IntPtr dragSource, TreePathHandle path);

		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_source_row_draggable")]
		public static extern bool RowDraggable(IntPtr dragSource, TreePathHandle path);
	}
}
