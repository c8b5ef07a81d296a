namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class AppChooserDialog {

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The dialog is owned by GTK's list of toplevels; parent may be zero.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_new")]
		public static extern IntPtr New(IntPtr parent, Gtk.DialogFlags flags, IntPtr file);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_new_for_content_type")]
		public static extern IntPtr NewForContentType(IntPtr parent, Gtk.DialogFlags flags, GLib.Internal.NonNullableUtf8StringHandle contentType);

		/// <summary>
		/// Unowned; zero when no heading has been set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_get_heading")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetHeading(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_get_widget")]
		public static extern IntPtr GetWidget(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_dialog_set_heading")]
		public static extern void SetHeading(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle heading);
	}

	public class AppChooserDialogHandle : Gtk.Internal.DialogHandle {
		public AppChooserDialogHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's registered type. GTK keeps the new window in its list of
		/// toplevels, so no reference is taken over.
		/// </summary>
		public static AppChooserDialogHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new AppChooserDialogHandle (ptr, false);
		}
	}
}
