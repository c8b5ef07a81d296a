/*
 * Declares raw native bindings that pass a scrollable's native pointer straight to the library
 * named "Gtk", with no null checks or handle wrapping in between.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for the GtkScrollable interface.
	/// </summary>
	public class Scrollable
	{
		/// <summary>
		/// Returns the native GType id as a pointer-sized unsigned integer.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The bool return uses default P/Invoke marshalling, a four-byte value that matches the
		/// int-sized gboolean; the native call fills the border through the passed handle.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_border")]
		public static extern bool GetBorder(nint scrollable, BorderHandle border);

		/// <summary>
		/// Returns a raw adjustment pointer; wrapping it is left to callers.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_hadjustment")]
		public static extern nint GetHadjustment(nint scrollable);

		/// <summary>
		/// The policy enum crosses the boundary as its underlying integer value.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_hscroll_policy")]
		public static extern Gtk.ScrollablePolicy GetHscrollPolicy(nint scrollable);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_vadjustment")]
		public static extern nint GetVadjustment(nint scrollable);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_vscroll_policy")]
		public static extern Gtk.ScrollablePolicy GetVscrollPolicy(nint scrollable);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_hadjustment")]
		public static extern void SetHadjustment(nint scrollable, nint hadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_hscroll_policy")]
		public static extern void SetHscrollPolicy(nint scrollable, Gtk.ScrollablePolicy policy);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_vadjustment")]
		public static extern void SetVadjustment(nint scrollable, nint vadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_vscroll_policy")]
		public static extern void SetVscrollPolicy(nint scrollable, Gtk.ScrollablePolicy policy);
	}
}
