/*
 * Gives GtkTreeViewColumn a managed handle type and a flat set of native entry points. For<T>
 * creates the native object from the type id registered for T and hands the new reference to a
 * TreeViewColumnHandle. The static externs then take that object as a bare IntPtr, so the owning
 * handle must stay alive for the length of each call. The library name "Gtk" in every DllImport is
 * mapped to the GTK 4 library by the resolver that Gtk.Module installs.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class TreeViewColumnHandle : GObject.Internal.ObjectHandle {
		/// <summary>
		/// ownsHandle passes straight to ObjectHandle; For&lt;T&gt; passes true, for a reference
		/// this handle alone holds.
		/// </summary>
		public TreeViewColumnHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle takes over its
		/// (floating) reference.
		/// </summary>
		public static TreeViewColumnHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : Gtk.TreeViewColumn
		{
			// TypeDictionary is filled by TypeRegistration.RegisterTypes, so for T =
			// Gtk.TreeViewColumn this is the id from gtk_tree_view_column_get_type below;
			// constructArguments become the object's initial property values.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new TreeViewColumnHandle (ptr, true);
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for gtk_tree_view_column_*. The column, renderers, widgets and
	/// models are passed as raw pointers.
	/// </summary>
	public class TreeViewColumn {
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a floating reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_new")]
		public static extern IntPtr New();

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_new_with_area")]
		public static extern IntPtr NewWithArea(IntPtr area);

		/// <summary>
		/// Binds a renderer property to a model column for every row: attribute "text" with column
		/// 2 makes the renderer show each row's value from model column 2.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_add_attribute")]
		public static extern void AddAttribute(IntPtr treeColumn, IntPtr cellRenderer, GLib.Internal.NonNullableUtf8StringHandle attribute, int column);

		/// <summary>
		/// Returns false when cellRenderer is not packed in this column; otherwise the outs give
		/// its horizontal offset and width within the column.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_cell_get_position")]
		public static extern bool CellGetPosition(IntPtr treeColumn, IntPtr cellRenderer, out int xOffset, out int width);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_cell_get_size")]
		public static extern void CellGetSize(IntPtr treeColumn, out int xOffset, out int yOffset, out int width, out int height);

		/// <summary>
		/// Meaningful only after CellSetCellData has loaded a row, since renderer visibility can
		/// depend on that row's data.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_cell_is_visible")]
		public static extern bool CellIsVisible(IntPtr treeColumn);

		/// <summary>
		/// Loads the row at iter into the packed renderers by applying the AddAttribute bindings
		/// and any cell data function; isExpander and isExpanded say whether the row has children
		/// and whether they are shown.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_cell_set_cell_data")]
		public static extern void CellSetCellData(IntPtr treeColumn, IntPtr treeModel, TreeIterHandle iter, bool isExpander, bool isExpanded);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_clear")]
		public static extern void Clear(IntPtr treeColumn);

		/// <summary>
		/// Removes only the AddAttribute bindings of one renderer, while Clear removes the
		/// renderers themselves.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_clear_attributes")]
		public static extern void ClearAttributes(IntPtr treeColumn, IntPtr cellRenderer);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_clicked")]
		public static extern void Clicked(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_focus_cell")]
		public static extern void FocusCell(IntPtr treeColumn, IntPtr cell);

		/// <summary>
		/// 0.0 puts the header title or widget at the left, 1.0 at the right, 0.5 centres it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_alignment")]
		public static extern float GetAlignment(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_button")]
		public static extern IntPtr GetButton(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_clickable")]
		public static extern bool GetClickable(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_expand")]
		public static extern bool GetExpand(IntPtr treeColumn);

		/// <summary>
		/// -1 means unset for the fixed, minimum and maximum widths, matching the setters below.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_fixed_width")]
		public static extern int GetFixedWidth(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_max_width")]
		public static extern int GetMaxWidth(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_min_width")]
		public static extern int GetMinWidth(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_reorderable")]
		public static extern bool GetReorderable(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_resizable")]
		public static extern bool GetResizable(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_sizing")]
		public static extern Gtk.TreeViewColumnSizing GetSizing(IntPtr treeColumn);

		/// <summary>
		/// Returns -1 when the column has no sort column id and so cannot be used for sorting.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_sort_column_id")]
		public static extern int GetSortColumnId(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_sort_indicator")]
		public static extern bool GetSortIndicator(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_sort_order")]
		public static extern Gtk.SortType GetSortOrder(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_spacing")]
		public static extern int GetSpacing(IntPtr treeColumn);

		/// <summary>
		/// The column keeps ownership of the returned string, so the unowned handle must be read
		/// before the title changes and never freed.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_title")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetTitle(IntPtr treeColumn);

		/// <summary>
		/// Null pointer when the column is not inserted in any tree view.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_tree_view")]
		public static extern IntPtr GetTreeView(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_visible")]
		public static extern bool GetVisible(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_widget")]
		public static extern IntPtr GetWidget(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_width")]
		public static extern int GetWidth(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_get_x_offset")]
		public static extern int GetXOffset(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_pack_end")]
		public static extern void PackEnd(IntPtr treeColumn, IntPtr cell, bool expand);

		/// <summary>
		/// expand true lets this renderer share the extra width left after every cell gets its
		/// requested size.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_pack_start")]
		public static extern void PackStart(IntPtr treeColumn, IntPtr cell, bool expand);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_queue_resize")]
		public static extern void QueueResize(IntPtr treeColumn);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_alignment")]
		public static extern void SetAlignment(IntPtr treeColumn, float xalign);

		/// <summary>
		/// func runs for each row before its cells render and gets funcData back; destroy runs on
		/// funcData when the function is replaced or the column goes away, and the delegate
		/// marshaled for func must stay reachable until then.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_cell_data_func")]
		public static extern void SetCellDataFunc(IntPtr treeColumn, IntPtr cellRenderer, Gtk.Internal.TreeCellDataFunc func, IntPtr funcData, GLib.Internal.DestroyNotify destroy);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_clickable")]
		public static extern void SetClickable(IntPtr treeColumn, bool clickable);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_expand")]
		public static extern void SetExpand(IntPtr treeColumn, bool expand);

		/// <summary>
		/// Applies only while sizing is Fixed; -1 unsets it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_fixed_width")]
		public static extern void SetFixedWidth(IntPtr treeColumn, int fixedWidth);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_max_width")]
		public static extern void SetMaxWidth(IntPtr treeColumn, int maxWidth);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_min_width")]
		public static extern void SetMinWidth(IntPtr treeColumn, int minWidth);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_reorderable")]
		public static extern void SetReorderable(IntPtr treeColumn, bool reorderable);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_resizable")]
		public static extern void SetResizable(IntPtr treeColumn, bool resizable);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_sizing")]
		public static extern void SetSizing(IntPtr treeColumn, Gtk.TreeViewColumnSizing type);

		/// <summary>
		/// Also makes the header clickable; a click then sorts the model by this column id.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_sort_column_id")]
		public static extern void SetSortColumnId(IntPtr treeColumn, int sortColumnId);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_sort_indicator")]
		public static extern void SetSortIndicator(IntPtr treeColumn, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_sort_order")]
		public static extern void SetSortOrder(IntPtr treeColumn, Gtk.SortType order);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_spacing")]
		public static extern void SetSpacing(IntPtr treeColumn, int spacing);

		/// <summary>
		/// GTK copies the title, so the string handle can be released as soon as the call returns,
		/// as NativeDialog.SetTitle does through its using.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_title")]
		public static extern void SetTitle(IntPtr treeColumn, GLib.Internal.NonNullableUtf8StringHandle title);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_visible")]
		public static extern void SetVisible(IntPtr treeColumn, bool visible);

		[DllImport("Gtk", EntryPoint = "gtk_tree_view_column_set_widget")]
		public static extern void SetWidget(IntPtr treeColumn, IntPtr widget);
	}
}
