namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GtkColorDialog is new in GTK 4.10: on an older GTK every entry point here throws
	/// EntryPointNotFoundException.
	/// </summary>
	public class ColorDialog {

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_get_type")]
		[Version("4.10")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_new")]
		[Version("4.10")]
		public static extern IntPtr New();

		/// <summary>
		/// Returns a new GdkRGBA owned by the caller, or zero with error set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_choose_rgba_finish")]
		[Version("4.10")]
		public static extern Gdk.Internal.RGBAOwnedHandle ChooseRgbaFinish(IntPtr self, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_get_modal")]
		[Version("4.10")]
		public static extern bool GetModal(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_get_title")]
		[Version("4.10")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetTitle(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_get_with_alpha")]
		[Version("4.10")]
		public static extern bool GetWithAlpha(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_set_modal")]
		[Version("4.10")]
		public static extern void SetModal(IntPtr self, bool modal);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_set_title")]
		[Version("4.10")]
		public static extern void SetTitle(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle title);

		[DllImport("Gtk", EntryPoint = "gtk_color_dialog_set_with_alpha")]
		[Version("4.10")]
		public static extern void SetWithAlpha(IntPtr self, bool withAlpha);
	}

	public class ColorDialogHandle : GObject.Internal.ObjectHandle {
		public ColorDialogHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's registered type, whose reference is taken over.
		/// </summary>
		public static ColorDialogHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new ColorDialogHandle (ptr, true);
		}
	}
}
