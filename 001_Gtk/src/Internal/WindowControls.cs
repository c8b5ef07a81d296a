/*
 * Declares P/Invoke entry points into the native GTK window-controls widget, each taking the
 * widget as a bare nint self pointer. The decoration layout comes back in an unowned handle the
 * caller does not free and is set through a nullable one, while the side is a PackType enum passed
 * by value to both New and SetSide.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class WindowControls
	{
		///<summary>Get the <see cref="GLib.GType"/> registered with GObject for this class.</summary>
		/// <returns>The <see cref="GLib.GType" /></returns>
	[DllImport("Gtk", EntryPoint = "gtk_window_controls_get_type")]
	public static extern nuint GetGType();

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_get_decoration_layout")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetDecorationLayout(
			nint self);

	/// <summary>
	/// True when the widget currently shows no window buttons.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_controls_get_empty")]
		public static extern bool GetEmpty(
			nint self);

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_get_side")]
		public static extern PackType GetSide(
			nint self);

	/// <summary>
	/// Throws EntryPointNotFoundException on first call if the native library lacks this symbol.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_controls_get_use_native_controls")]
		[Version("4.18")]
		public static extern bool GetUseNativeControls(
			nint self);

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_set_decoration_layout")]
		public static extern void SetDecorationLayout(
			nint self, GLib.Internal.NullableUtf8StringHandle layout);

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_set_side")]
		public static extern void SetSide(
			nint self, PackType side);

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_set_use_native_controls")]
		[Version("4.18")]
	public static extern void SetUseNativeControls(
			nint self, bool setting);

	[DllImport("Gtk", EntryPoint = "gtk_window_controls_new")]
		public static extern nint New(
			PackType side);

	}
}
