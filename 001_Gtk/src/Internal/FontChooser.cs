/*
 * Declares P/Invoke bindings for the GTK font chooser interface in the native "Gtk" library, each
 * taking the chooser instance as a raw pointer. Getters that return strings or font descriptions
 * wrap the result in owned handle types, so the returned native memory is released along with the
 * handle. Setters take non-owned handles or raw pointers. Object results such as face, family and
 * font map come back as plain IntPtr, so any reference handling is left to the caller.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class FontChooser {

		/// <summary>
		/// Returns the registered GType of the interface as a native-size unsigned integer,
		/// matching the width of GType on each platform.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Owned copy; zero when no font is selected.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetFont(IntPtr fontchooser);

		/// <summary>
		/// Owned copy; an invalid handle when no font is selected.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_desc")]
		public static extern Pango.Internal.FontDescriptionOwnedHandle GetFontDesc(IntPtr fontchooser);

		/// <summary>
		/// The raw pointer is passed through without wrapping, so no reference is released when it
		/// goes out of use.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_face")]
		public static extern IntPtr GetFontFace(IntPtr fontchooser);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_family")]
		public static extern IntPtr GetFontFamily(IntPtr fontchooser);

		/// <summary>
		/// The result handle is marked non-nullable and owned, so the caller frees the returned
		/// string.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_features")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetFontFeatures(IntPtr fontchooser);

		/// <summary>
		/// Returns a new reference, or zero for the default font map.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_map")]
		public static extern IntPtr GetFontMap(IntPtr fontchooser);

		/// <summary>
		/// In Pango units (1024 to the point), or -1 when no font is selected.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_font_size")]
		public static extern int GetFontSize(IntPtr fontchooser);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_language")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetLanguage(IntPtr fontchooser);

		/// <summary>
		/// The native value is marshalled straight into the managed FontChooserLevel enum, so that
		/// enum's values must match the native ones.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_level")]
		public static extern Gtk.FontChooserLevel GetLevel(IntPtr fontchooser);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_preview_text")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetPreviewText(IntPtr fontchooser);

		/// <summary>
		/// Default bool marshalling uses a 4-byte value, which matches the int-sized gboolean.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_get_show_preview_entry")]
		public static extern bool GetShowPreviewEntry(IntPtr fontchooser);

		/// <summary>
		/// GTK calls destroy with userData when the filter is replaced or the chooser goes.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_filter_func")]
		public static extern void SetFilterFunc(IntPtr fontchooser, FontFilterFunc? filter, IntPtr userData, GLib.Internal.DestroyNotify destroy);

		/// <summary>
		/// The string handle is not owned by the callee, so the managed side still frees its
		/// marshalled copy.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_font")]
		public static extern void SetFont(IntPtr fontchooser, GLib.Internal.NonNullableUtf8StringHandle fontname);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_font_desc")]
		public static extern void SetFontDesc(IntPtr fontchooser, Pango.Internal.FontDescriptionHandle fontDesc);

		/// <summary>
		/// The font map goes across as a raw pointer, with no reference counting done by the
		/// marshaller.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_font_map")]
		public static extern void SetFontMap(IntPtr fontchooser, IntPtr fontmap);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_language")]
		public static extern void SetLanguage(IntPtr fontchooser, GLib.Internal.NonNullableUtf8StringHandle language);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_level")]
		public static extern void SetLevel(IntPtr fontchooser, Gtk.FontChooserLevel level);

		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_preview_text")]
		public static extern void SetPreviewText(IntPtr fontchooser, GLib.Internal.NonNullableUtf8StringHandle text);

		/// <summary>
		/// The bool is marshalled as 4 bytes, as in GetShowPreviewEntry.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_font_chooser_set_show_preview_entry")]
		public static extern void SetShowPreviewEntry(IntPtr fontchooser, bool showPreviewEntry);
	}
}
