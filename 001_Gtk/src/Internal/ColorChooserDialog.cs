namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class ColorChooserDialog {

		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_dialog_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The dialog is owned by GTK's list of toplevels; title and parent may be null.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_dialog_new")]
		public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle title, IntPtr parent);
	}

	public class ColorChooserDialogHandle : Gtk.Internal.DialogHandle {
		public ColorChooserDialogHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's registered type. GTK keeps the new window in its list of
		/// toplevels, so no reference is taken over.
		/// </summary>
		public static ColorChooserDialogHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new ColorChooserDialogHandle (ptr, false);
		}
	}
}
