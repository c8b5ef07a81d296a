/*
 * Declares a handle type for a GtkCellView widget and the raw native calls that create one and
 * read or change its displayed row, model, sensitivity drawing and model fitting. Every instance
 * call takes the cell view pointer first. The constructors hand back a bare pointer that a wrapper
 * must then take over.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Adds nothing to WidgetHandle beyond its type, which records that the wrapped pointer is a
	/// cell view.
	/// </summary>
	public class CellViewHandle : WidgetHandle {
		public CellViewHandle (IntPtr handle) : base (handle) {}
	}

	/// <summary>
	/// Raw P/Invoke entry points for gtk_cell_view_*. The constructors return a floating
	/// reference.
	/// </summary>
	public class CellView {
		[DllImport("Gtk", EntryPoint = "gtk_cell_view_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_new")]
		public static extern IntPtr New();

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_new_with_context")]
		public static extern IntPtr NewWithContext(IntPtr area, IntPtr context);

		/// <summary>
		/// The markup travels through the non-nullable UTF-8 string handle type, as does the text
		/// in NewWithText, so a null string is not an accepted argument here.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_cell_view_new_with_markup")]
		public static extern IntPtr NewWithMarkup(GLib.Internal.NonNullableUtf8StringHandle markup);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_new_with_text")]
		public static extern IntPtr NewWithText(GLib.Internal.NonNullableUtf8StringHandle text);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_new_with_texture")]
		public static extern IntPtr NewWithTexture(IntPtr texture);

		/// <summary>
		/// Returns a new path, or an invalid handle when no row is displayed.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_cell_view_get_displayed_row")]
		public static extern TreePathOwnedHandle GetDisplayedRow(IntPtr cellView);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_get_draw_sensitive")]
		public static extern bool GetDrawSensitive(IntPtr cellView);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_get_fit_model")]
		public static extern bool GetFitModel(IntPtr cellView);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_get_model")]
		public static extern IntPtr GetModel(IntPtr cellView);

		/// <summary>
		/// The path is passed as a SafeHandle, which the marshaller keeps from being released while
		/// the native call runs.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_cell_view_set_displayed_row")]
		public static extern void SetDisplayedRow(IntPtr cellView, TreePathHandle path);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_set_draw_sensitive")]
		public static extern void SetDrawSensitive(IntPtr cellView, bool drawSensitive);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_set_fit_model")]
		public static extern void SetFitModel(IntPtr cellView, bool fitModel);

		[DllImport("Gtk", EntryPoint = "gtk_cell_view_set_model")]
		public static extern void SetModel(IntPtr cellView, IntPtr model);
	}
}
