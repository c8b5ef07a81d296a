namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of the GtkScrollable interface.
	/// </summary>
	public class Scrollable
	{
		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_border")]
		public static extern bool GetBorder(nint self, Gtk.Internal.BorderHandle border);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_hadjustment")]
		public static extern nint GetHadjustment(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_hscroll_policy")]
		public static extern Gtk.ScrollablePolicy GetHscrollPolicy(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_vadjustment")]
		public static extern nint GetVadjustment(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_get_vscroll_policy")]
		public static extern Gtk.ScrollablePolicy GetVscrollPolicy(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_hadjustment")]
		public static extern void SetHadjustment(nint self, nint hadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_hscroll_policy")]
		public static extern void SetHscrollPolicy(nint self, Gtk.ScrollablePolicy policy);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_vadjustment")]
		public static extern void SetVadjustment(nint self, nint vadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scrollable_set_vscroll_policy")]
		public static extern void SetVscrollPolicy(nint self, Gtk.ScrollablePolicy policy);
	}
}
