namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class ColorChooserWidget {

		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_widget_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new floating widget.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_widget_new")]
		public static extern IntPtr New();
	}

	public class ColorChooserWidgetHandle : Gtk.Internal.WidgetHandle {
		public ColorChooserWidgetHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's registered type; its floating reference is taken over.
		/// </summary>
		public static ColorChooserWidgetHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new ColorChooserWidgetHandle (ptr, true);
		}
	}
}
