/*
 * P/Invoke bindings for a native dialog: type id, show, hide and destroy, plus getters and setters
 * for modality, title and transient parent, with every object passed as a plain nint.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NativeDialog {
		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_destroy")]
		public static extern void Destroy(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_get_modal")]
		public static extern bool GetModal(nint self);

		/// <summary>
		/// The title is read through a nullable, unowned string handle, so the caller must not free
		/// it, whereas SetTitle takes a non-nullable handle.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_get_title")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTitle(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_get_transient_for")]
		public static extern nint GetTransientFor(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_get_visible")]
		public static extern bool GetVisible(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_hide")]
		public static extern void Hide(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_set_modal")]
		public static extern void SetModal(nint self, bool modal);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_set_title")]
		public static extern void SetTitle(nint self, GLib.Internal.NonNullableUtf8StringHandle title);

		/// <summary>
		/// The parent is a raw pointer; no managed type check happens before the native call.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_set_transient_for")]
		public static extern void SetTransientFor(nint self, nint parent);

		[DllImport("Gtk", EntryPoint = "gtk_native_dialog_show")]
		public static extern void Show(nint self);
	}
}
