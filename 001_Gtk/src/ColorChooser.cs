#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkColorChooser</c> is the interface of widgets that let the user pick a colour.
	/// </summary>
	public interface ColorChooser : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.ColorChooser.GetGType();

		public static readonly GObject.Property<Gdk.RGBA, Gtk.ColorChooser> RgbaPropertyDefinition = new GObject.Property<Gdk.RGBA, Gtk.ColorChooser>("rgba", "Rgba");

		public sealed class ColorActivatedSignalArgs : GObject.SignalArgs
		{
			public Gdk.RGBA Color {
				get {
					// Args[0] holds the chooser; the colour is copied out of the signal's value.
					return Extract<Gdk.RGBA>(Args[1]);
				}
			}
		}

		Gdk.RGBA Rgba { get; set; }

		bool UseAlpha { get; set; }

		event GObject.SignalHandler<Gtk.ColorChooser, Gtk.ColorChooser.ColorActivatedSignalArgs> OnColorActivated;

		void AddPalette(Gtk.Orientation orientation, int colorsPerLine, Gdk.RGBA[] colors);

		void GetRgba(out Gdk.RGBA color);

		bool GetUseAlpha();

		void SetRgba(Gdk.RGBA color);

		void SetUseAlpha(bool useAlpha);
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ColorChooser
	{
		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// A zero colors pointer with nColors 0 removes the custom palettes.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_add_palette")]
		public static extern void AddPalette(IntPtr chooser, Gtk.Orientation orientation, int colorsPerLine, int nColors, Gdk.Internal.RGBAArrayHandle colors);

		/// <summary>
		/// Writes the colour into the caller's GdkRGBA.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_get_rgba")]
		public static extern void GetRgba(IntPtr chooser, Gdk.Internal.RGBAHandle color);

		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_get_use_alpha")]
		public static extern bool GetUseAlpha(IntPtr chooser);

		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_set_rgba")]
		public static extern void SetRgba(IntPtr chooser, Gdk.Internal.RGBAHandle color);

		[DllImport("Gtk", EntryPoint = "gtk_color_chooser_set_use_alpha")]
		public static extern void SetUseAlpha(IntPtr chooser, bool useAlpha);
	}
}
