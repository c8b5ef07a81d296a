/*
 * Raw P/Invoke bindings for the native directory list. They cover creation from an attribute
 * string and a file pointer, getters and setters for attributes, file, I/O priority and
 * monitoring, and loading-state and error queries.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class DirectoryList {

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The unowned string handle return type means the caller does not free the attribute
		/// string, and the value can be null.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_attributes")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetAttributes(IntPtr self);

		/// <summary>
		/// The error comes back as an unowned handle, so reading it does not take ownership of the
		/// native error.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_error")]
		public static extern GLib.Internal.ErrorUnownedHandle GetError(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_file")]
		public static extern IntPtr GetFile(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_io_priority")]
		public static extern int GetIoPriority(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_get_monitored")]
		public static extern bool GetMonitored(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_is_loading")]
		public static extern bool IsLoading(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_set_attributes")]
		public static extern void SetAttributes(IntPtr self, GLib.Internal.NullableUtf8StringHandle attributes);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_set_file")]
		public static extern void SetFile(IntPtr self, IntPtr file);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_set_io_priority")]
		public static extern void SetIoPriority(IntPtr self, int ioPriority);

		[DllImport("Gtk", EntryPoint = "gtk_directory_list_set_monitored")]
		public static extern void SetMonitored(IntPtr self, bool monitored);

		/// <summary>
		/// Attributes may be null here, as the nullable string handle type allows.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_directory_list_new")]
		public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle attributes, IntPtr file);
	}
}
