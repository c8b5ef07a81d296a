/*
 * Raw P/Invoke entry points for native dialogs, each taking the dialog pointer first. Response ids
 * are plain ints shared by every call here that names one: adding buttons or widgets, setting the
 * default or sensitivity, emitting a response, and looking up in either direction.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class Dialog {

		[DllImport("Gtk", EntryPoint = "gtk_dialog_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_dialog_add_action_widget")]
		public static extern void AddActionWidget(IntPtr dialog, IntPtr child, int responseId);

		/// <summary>
		/// The button label must be non-null, as its string handle type requires, and the returned
		/// pointer is the newly created button.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_dialog_add_button")]
		public static extern IntPtr AddButton(IntPtr dialog, GLib.Internal.NonNullableUtf8StringHandle buttonText, int responseId);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_get_content_area")]
		public static extern IntPtr GetContentArea(IntPtr dialog);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_get_header_bar")]
		public static extern IntPtr GetHeaderBar(IntPtr dialog);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_get_response_for_widget")]
		public static extern int GetResponseForWidget(IntPtr dialog, IntPtr widget);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_get_widget_for_response")]
		public static extern IntPtr GetWidgetForResponse(IntPtr dialog, int responseId);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_response")]
		public static extern void Response(IntPtr dialog, int responseId);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_set_default_response")]
		public static extern void SetDefaultResponse(IntPtr dialog, int responseId);

		/// <summary>
		/// With no MarshalAs attribute, the bool uses the default four-byte interop marshalling.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_dialog_set_response_sensitive")]
		public static extern void SetResponseSensitive(IntPtr dialog, int responseId, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_dialog_new")]
		public static extern IntPtr New();
	}
}
