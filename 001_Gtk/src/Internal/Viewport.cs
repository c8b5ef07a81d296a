/*
 * Declares P/Invoke entry points for GtkViewport; widgets and adjustments pass as raw nint
 * pointers, and ScrollTo alone takes a SafeHandle, whose scroll info the native call takes over.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkViewport.
	/// </summary>
	public class Viewport
	{
		[DllImport("Gtk", EntryPoint = "gtk_viewport_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Zero adjustment pointers make GTK create its own adjustments.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_viewport_new")]
		public static extern nint New(nint hadjustment, nint vadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_viewport_get_child")]
		public static extern nint GetChild(nint viewport);

		[DllImport("Gtk", EntryPoint = "gtk_viewport_get_scroll_to_focus")]
		public static extern bool GetScrollToFocus(nint viewport);

		/// <summary>
		/// Requires GTK 4.12 or later. Takes over the scroll info.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_viewport_scroll_to")]
		public static extern void ScrollTo(nint viewport, nint descendant, ScrollInfoHandle scroll);

		/// <summary>
		/// A zero child pointer removes the current child.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_viewport_set_child")]
		public static extern void SetChild(nint viewport, nint child);

		[DllImport("Gtk", EntryPoint = "gtk_viewport_set_scroll_to_focus")]
		public static extern void SetScrollToFocus(nint viewport, bool scrollToFocus);
	}
}
