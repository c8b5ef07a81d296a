/*
 * Binds the native editable-label functions of Gtk: New builds a label from a non-null UTF-8
 * string, StartEditing and StopEditing switch editing mode, and GetEditing reports it.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	public class EditableLabel {
		[DllImport ("Gtk", EntryPoint = "gtk_editable_label_get_type")]
		public static extern unsafe nuint GetGType ();

#region Customized extensions
		[DllImport("Gtk", EntryPoint = "gtk_editable_label_get_editing")]
		public static unsafe extern bool GetEditing(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_editable_label_start_editing")]
		public static unsafe extern void StartEditing(nint self);

		/// <summary>
		/// commit decides whether the edited text is kept or discarded on leaving edit mode.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_editable_label_stop_editing")]
		public static unsafe extern void StopEditing(nint self, bool commit);

		[DllImport("Gtk", EntryPoint = "gtk_editable_label_new")]
		public static unsafe extern nint New(GLib.Internal.NonNullableUtf8StringHandle str);
#endregion
	}
}
