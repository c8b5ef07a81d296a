#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkTreeDragDest</c> is the interface of tree models that rows can be dropped on. Each
	/// implementing class binds its members itself.
	/// </summary>
	public interface TreeDragDest : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.TreeDragDest.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class TreeDragDest
	{
		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_dest_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_dest_drag_data_received")]
		public static extern bool DragDataReceived(IntPtr dragDest, TreePathHandle dest, GObject.Internal.ValueHandle value);

		[DllImport("Gtk", EntryPoint = "gtk_tree_drag_dest_row_drop_possible")]
		public static extern bool RowDropPossible(IntPtr dragDest, TreePathHandle destPath, GObject.Internal.ValueHandle value);
	}
}
