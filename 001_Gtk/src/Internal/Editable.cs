/*
 * Exposes the native Gtk editable-text interface as static P/Invoke methods, all taking the
 * instance as a raw nint. They cover reading and changing text, the cursor and selection, width
 * and alignment, and the undo and editability flags. A group of delegation helpers lets an
 * implementation forward the interface to a delegate object. InstallProperties registers the
 * interface properties on a class. The property forwarders route access to the delegate returned
 * by GetDelegate. InitDelegate and FinishDelegate bracket an instance's use of that delegate.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	public class Editable {
		[DllImport ("Gtk", EntryPoint = "gtk_editable_get_type")]
		public static extern unsafe nuint GetGType ();

#region Customized extensions
		/// <summary>
		/// Fills value through the delegate and returns true when propId is one of the interface's
		/// properties; on false the caller must handle the property itself.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_delegate_get_property")]
		public static unsafe extern bool DelegateGetProperty(nint @object, uint propId, GObject.Internal.ValueHandle value, nint pspec);

		[DllImport("Gtk", EntryPoint = "gtk_editable_delegate_set_property")]
		public static unsafe extern bool DelegateSetProperty(nint @object, uint propId, GObject.Internal.ValueHandle value, nint pspec);

		/// <summary>
		/// Interface property ids start at firstProp; the returned count lets the caller number its
		/// own properties past them.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_install_properties")]
		public static unsafe extern uint InstallProperties(GObject.Internal.ObjectClassHandle objectClass, uint firstProp);

		[DllImport("Gtk", EntryPoint = "gtk_editable_delegate_get_accessible_platform_state")]
		[Version("4.10")]
		public static unsafe extern bool DelegateGetAccessiblePlatformState(nint editable, AccessiblePlatformState state);

		[DllImport("Gtk", EntryPoint = "gtk_editable_delete_selection")]
		public static unsafe extern void DeleteSelection(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_delete_text")]
		public static unsafe extern void DeleteText(nint editable, int startPos, int endPos);

		[DllImport("Gtk", EntryPoint = "gtk_editable_finish_delegate")]
		public static unsafe extern void FinishDelegate(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_alignment")]
		public static unsafe extern float GetAlignment(nint editable);

		/// <summary>
		/// The returned string handle is owned, so disposing it frees the native copy; GetText
		/// instead returns an unowned handle to storage kept by the instance.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_get_chars")]
		public static unsafe extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetChars(nint editable, int startPos, int endPos);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_delegate")]
		public static unsafe extern nint GetDelegate(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_editable")]
		public static unsafe extern bool GetEditable(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_enable_undo")]
		public static unsafe extern bool GetEnableUndo(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_max_width_chars")]
		public static unsafe extern int GetMaxWidthChars(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_position")]
		public static unsafe extern int GetPosition(nint editable);

		/// <summary>
		/// Writes both bounds through the out parameters, and the bool result reports whether a
		/// non-empty selection exists.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_get_selection_bounds")]
		public static unsafe extern bool GetSelectionBounds(nint editable, out int startPos, out int endPos);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_text")]
		public static unsafe extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetText(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_get_width_chars")]
		public static unsafe extern int GetWidthChars(nint editable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_init_delegate")]
		public static unsafe extern void InitDelegate(nint editable);

		/// <summary>
		/// The native call moves position past the inserted text, so position is passed by
		/// reference; inserting the 3 bytes of "abc" at position 5 leaves it at 8.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_insert_text")]
		public static unsafe extern void InsertText(nint editable, GLib.Internal.NonNullableUtf8StringHandle text, int length, ref int position);

		[DllImport("Gtk", EntryPoint = "gtk_editable_select_region")]
		public static unsafe extern void SelectRegion(nint editable, int startPos, int endPos);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_alignment")]
		public static unsafe extern void SetAlignment(nint editable, float xalign);

		/// <summary>
		/// bool marshals by default as a 4-byte integer, which matches the width of the native
		/// gboolean argument.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_set_editable")]
		public static unsafe extern void SetEditable(nint editable, bool isEditable);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_enable_undo")]
		public static unsafe extern void SetEnableUndo(nint editable, bool enableUndo);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_max_width_chars")]
		public static unsafe extern void SetMaxWidthChars(nint editable, int nChars);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_position")]
		public static unsafe extern void SetPosition(nint editable, int position);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_text")]
		public static unsafe extern void SetText(nint editable, GLib.Internal.NonNullableUtf8StringHandle text);

		[DllImport("Gtk", EntryPoint = "gtk_editable_set_width_chars")]
		public static unsafe extern void SetWidthChars(nint editable, int nChars);
#endregion
	}
}
