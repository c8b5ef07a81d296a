/*
 * Declares the raw native calls of the label widget and a handle type that can build a native
 * object of any GType. Each call takes the label as a plain nint. Strings go in through UTF-8
 * string handle types that differ in whether they are nullable. Returned strings come back as
 * unowned handles, so the wrapper never frees the label's own text. LabelHandle.For creates the
 * native object through the GObject property constructor and gives the new pointer to a handle
 * that owns it.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkLabel.
	/// </summary>
	public class Label
	{
		[DllImport("Gtk", EntryPoint = "gtk_label_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// New and NewWithMnemonic take the nullable string handle type, unlike the text and markup
		/// setters, which use the non-nullable one.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_new")]
		public static extern nint New(GLib.Internal.NullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_new_with_mnemonic")]
		public static extern nint NewWithMnemonic(GLib.Internal.NullableUtf8StringHandle str);

		/// <summary>
		/// The list belongs to the label; invalid when none is set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_attributes")]
		public static extern Pango.Internal.AttrListUnownedHandle GetAttributes(nint self);

		/// <summary>
		/// The current URI comes back through the nullable unowned handle type, so callers must
		/// handle an empty result and must not free it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_current_uri")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetCurrentUri(nint self);

		/// <summary>
		/// Pango and Gtk enums are passed as their managed types throughout this class, so their
		/// numeric values must match the native declarations.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_ellipsize")]
		public static extern Pango.EllipsizeMode GetEllipsize(nint self);

		/// <summary>
		/// Returns a bare pointer with no handle type, so whether a reference is taken is left to
		/// the caller, as with GetLayout and GetMnemonicWidget.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_extra_menu")]
		public static extern nint GetExtraMenu(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_justify")]
		public static extern Gtk.Justification GetJustify(nint self);

		/// <summary>
		/// GetLabel and GetText both return the non-nullable unowned handle type; the text stays
		/// owned by the label.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_label")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetLabel(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_layout")]
		public static extern nint GetLayout(nint self);

		/// <summary>
		/// The native call writes x and y through out parameters, so callers need no preallocated
		/// storage.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_layout_offsets")]
		public static extern void GetLayoutOffsets(nint self, out int x, out int y);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_lines")]
		public static extern int GetLines(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_max_width_chars")]
		public static extern int GetMaxWidthChars(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_mnemonic_keyval")]
		public static extern uint GetMnemonicKeyval(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_mnemonic_widget")]
		public static extern nint GetMnemonicWidget(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_natural_wrap_mode")]
		public static extern Gtk.NaturalWrapMode GetNaturalWrapMode(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_selectable")]
		public static extern bool GetSelectable(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_selection_bounds")]
		public static extern bool GetSelectionBounds(nint self, out int start, out int end);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_single_line_mode")]
		public static extern bool GetSingleLineMode(nint self);

		/// <summary>
		/// A copy that the caller frees; invalid when no tabs are set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_get_tabs")]
		public static extern Pango.Internal.TabArrayOwnedHandle GetTabs(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_text")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetText(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_use_markup")]
		public static extern bool GetUseMarkup(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_use_underline")]
		public static extern bool GetUseUnderline(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_width_chars")]
		public static extern int GetWidthChars(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_wrap")]
		public static extern bool GetWrap(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_wrap_mode")]
		public static extern Pango.WrapMode GetWrapMode(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_xalign")]
		public static extern float GetXalign(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_get_yalign")]
		public static extern float GetYalign(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_label_select_region")]
		public static extern void SelectRegion(nint self, int startOffset, int endOffset);

		/// <summary>
		/// The attribute list is passed as a SafeHandle, which the marshaller keeps from being
		/// released while the call runs.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_set_attributes")]
		public static extern void SetAttributes(nint self, Pango.Internal.AttrListHandle attrs);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_ellipsize")]
		public static extern void SetEllipsize(nint self, Pango.EllipsizeMode mode);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_extra_menu")]
		public static extern void SetExtraMenu(nint self, nint model);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_justify")]
		public static extern void SetJustify(nint self, Gtk.Justification jtype);

		/// <summary>
		/// The label, text and markup setters all take the non-nullable string handle, so a null
		/// string is not an accepted argument for any of them.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_label_set_label")]
		public static extern void SetLabel(nint self, GLib.Internal.NonNullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_lines")]
		public static extern void SetLines(nint self, int lines);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_markup")]
		public static extern void SetMarkup(nint self, GLib.Internal.NonNullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_markup_with_mnemonic")]
		public static extern void SetMarkupWithMnemonic(nint self, GLib.Internal.NonNullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_max_width_chars")]
		public static extern void SetMaxWidthChars(nint self, int nChars);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_mnemonic_widget")]
		public static extern void SetMnemonicWidget(nint self, nint widget);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_natural_wrap_mode")]
		public static extern void SetNaturalWrapMode(nint self, Gtk.NaturalWrapMode wrapMode);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_selectable")]
		public static extern void SetSelectable(nint self, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_single_line_mode")]
		public static extern void SetSingleLineMode(nint self, bool singleLineMode);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_tabs")]
		public static extern void SetTabs(nint self, Pango.Internal.TabArrayHandle tabs);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_text")]
		public static extern void SetText(nint self, GLib.Internal.NonNullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_text_with_mnemonic")]
		public static extern void SetTextWithMnemonic(nint self, GLib.Internal.NonNullableUtf8StringHandle str);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_use_markup")]
		public static extern void SetUseMarkup(nint self, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_use_underline")]
		public static extern void SetUseUnderline(nint self, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_width_chars")]
		public static extern void SetWidthChars(nint self, int nChars);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_wrap")]
		public static extern void SetWrap(nint self, bool wrap);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_wrap_mode")]
		public static extern void SetWrapMode(nint self, Pango.WrapMode wrapMode);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_xalign")]
		public static extern void SetXalign(nint self, float xalign);

		[DllImport("Gtk", EntryPoint = "gtk_label_set_yalign")]
		public static extern void SetYalign(nint self, float yalign);
	}

	/// <summary>
	/// The one-argument constructor leaves ownership to ObjectHandle's own constructor. The
	/// two-argument one lets the caller state whether the handle owns the reference.
	/// </summary>
	public class LabelHandle : WidgetHandle
	{
		public LabelHandle(IntPtr handle) : base(handle) {}
		public LabelHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the wrapper takes over
		/// its reference (sinking a floating one).
		/// </summary>
		public static LabelHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			// T.GetGType is a static interface member resolved from the type argument, so For<T>
			// builds whatever type T reports, not only a label. The construct arguments go to
			// NewWithProperties unchanged, and the resulting pointer is wrapped with ownsHandle
			// set to true.
			return new LabelHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}
	}
}
