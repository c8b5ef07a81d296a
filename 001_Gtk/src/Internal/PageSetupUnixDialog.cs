using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Handle of a GtkPageSetupUnixDialog, a toplevel window that GTK's window list holds.
	/// </summary>
	public class PageSetupUnixDialogHandle : DialogHandle {
		public PageSetupUnixDialogHandle (IntPtr handle) : base (handle) {}
		public PageSetupUnixDialogHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new instance of T's GType. Its reference belongs to GTK's window list, so the wrapper
		/// doesn't take it over.
		/// </summary>
		public static PageSetupUnixDialogHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new PageSetupUnixDialogHandle (ptr, false);
		}
	}

	public class PageSetupUnixDialog {
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_new")]
		public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle title, IntPtr parent);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_get_page_setup")]
		public static extern IntPtr GetPageSetup(IntPtr dialog);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_get_print_settings")]
		public static extern IntPtr GetPrintSettings(IntPtr dialog);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_set_page_setup")]
		public static extern void SetPageSetup(IntPtr dialog, IntPtr pageSetup);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_unix_dialog_set_print_settings")]
		public static extern void SetPrintSettings(IntPtr dialog, IntPtr printSettings);
	}
}
