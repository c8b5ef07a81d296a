/*
 * Declares the managed cell-layout interface and the raw native entry points. The interface covers
 * packing, attribute mapping and clearing. The internal class also declares GetArea, Reorder and
 * SetCellDataFunc, which have no interface member and take only pointers, a position or a
 * delegate.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkCellLayout</c> is the interface of widgets and objects that pack cell renderers and
	/// map model columns to their attributes. Each implementing class binds its members itself.
	/// </summary>
	public interface CellLayout : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.CellLayout.GetGType();

		/// <summary>
		/// The column is an index into the model; that column's value feeds the named attribute of
		/// the cell.
		/// </summary>
		void AddAttribute(Gtk.CellRenderer cell, string attribute, int column);
		void Clear();
		void ClearAttributes(Gtk.CellRenderer cell);
		/// <summary>
		/// The expand flag says whether the cell shares extra space; PackEnd packs from the end and
		/// PackStart from the start.
		/// </summary>
		void PackEnd(Gtk.CellRenderer cell, bool expand);
		void PackStart(Gtk.CellRenderer cell, bool expand);
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class CellLayout
	{
		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_add_attribute")]
		public static extern void AddAttribute(IntPtr cellLayout, IntPtr cell, GLib.Internal.NonNullableUtf8StringHandle attribute, int column);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_clear")]
		public static extern void Clear(IntPtr cellLayout);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_clear_attributes")]
		public static extern void ClearAttributes(IntPtr cellLayout, IntPtr cell);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_get_area")]
		public static extern IntPtr GetArea(IntPtr cellLayout);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_pack_end")]
		public static extern void PackEnd(IntPtr cellLayout, IntPtr cell, bool expand);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_pack_start")]
		public static extern void PackStart(IntPtr cellLayout, IntPtr cell, bool expand);

		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_reorder")]
		public static extern void Reorder(IntPtr cellLayout, IntPtr cell, int position);

		/// <summary>
		/// Native code keeps the callback until it calls destroy. CellLayoutDataFuncNotifiedHandler
		/// supplies a matching NativeCallback and DestroyNotify pair, and frees its GCHandle only
		/// when destroy runs.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_cell_layout_set_cell_data_func")]
		public static extern void SetCellDataFunc(IntPtr cellLayout, IntPtr cell, Gtk.Internal.CellLayoutDataFunc func, IntPtr funcData, GLib.Internal.DestroyNotify destroy);
	}
}
