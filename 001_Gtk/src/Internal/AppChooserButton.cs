/*
 * Raw P/Invoke bindings for the native GTK app chooser button, plus a handle type for its
 * instances. AppChooserButton's static methods take the widget pointer as self and marshal strings
 * through UTF-8 handle types. AppChooserButtonHandle wraps a pointer, and its For<T> factory
 * creates a native object of the GType mapped to T and takes ownership of it.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Each extern maps to the named gtk_app_chooser_button_ entry point in the Gtk library, and
	/// callers must pass a live widget pointer as self.
	/// </summary>
	public class AppChooserButton {

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new floating widget.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_new")]
		public static extern IntPtr New(GLib.Internal.NonNullableUtf8StringHandle contentType);

		/// <summary>
		/// The icon is passed as a raw pointer, and name is the key that SetActiveCustomItem later
		/// uses to select this item.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_append_custom_item")]
		public static extern void AppendCustomItem(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle name, GLib.Internal.NonNullableUtf8StringHandle label, IntPtr icon);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_append_separator")]
		public static extern void AppendSeparator(IntPtr self);

		/// <summary>
		/// Unowned; zero when no heading has been set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_get_heading")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetHeading(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_get_modal")]
		public static extern bool GetModal(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_get_show_default_item")]
		public static extern bool GetShowDefaultItem(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_get_show_dialog_item")]
		public static extern bool GetShowDialogItem(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_set_active_custom_item")]
		public static extern void SetActiveCustomItem(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_set_heading")]
		public static extern void SetHeading(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle heading);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_set_modal")]
		public static extern void SetModal(IntPtr self, bool modal);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_set_show_default_item")]
		public static extern void SetShowDefaultItem(IntPtr self, bool setting);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_button_set_show_dialog_item")]
		public static extern void SetShowDialogItem(IntPtr self, bool setting);
	}

	public class AppChooserButtonHandle : Gtk.Internal.WidgetHandle {
		public AppChooserButtonHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's registered type; its floating reference is taken over.
		/// </summary>
		public static AppChooserButtonHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			// The GType is looked up in the type dictionary for typeof(T), and constructArguments
			// supply the properties set at construction.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			// The true flag makes this handle own the reference, unlike AppChooserDialogHandle,
			// which passes false.
			return new AppChooserButtonHandle (ptr, true);
		}
	}
}
