#pragma warning disable CS1591, CS0612, CS0618

using System;

namespace Gtk {
	using System;

	/// <summary>
	/// Generic wrapper for native objects known only to implement the colour chooser interface,
	/// with no concrete managed class behind them.
	/// </summary>
	public sealed class ColorChooserHelper : GObject.Object, Gtk.ColorChooser, GObject.NativeObject, GObject.GTypeProvider, global::System.IDisposable, GObject.InstanceFactory {
		public ColorChooserHelper(GObject.Internal.ObjectHandle handle) : base(handle) { }
		/// <summary>
		/// Uses a plain object handle because no dedicated handle type exists for an interface.
		/// </summary>
		static object GObject.InstanceFactory.Create (IntPtr handle, bool ownsHandle) => new ColorChooserHelper (new GObject.Internal.ObjectHandle(handle, ownsHandle));
		public static new GObject.Type GetGType () => Gtk.Internal.ColorChooser.GetGType ();

		/// <summary>
		/// Add some custom colors to this color chooser’s palette.
		/// </summary>
		/// <param name="orientation">
		///  the orientation of the palette
		/// </param>
		/// <param name="colorsPerLine">
		///  the number of colors to show in each line
		/// </param>
		/// <param name="colors">
		///  the colors to show
		/// </param>
		public unsafe void AddPalette(Gtk.Orientation orientation, int colorsPerLine, Gdk.RGBA[] colors) {
			// A null array becomes a null handle with a count of 0, the same as an empty palette.
			Gdk.Internal.RGBAArrayHandle colors_native = colors != null ? Gdk.Internal.RGBAArrayOwnedHandle.Create (colors) : Gdk.Internal.RGBAArrayUnownedHandle.NullHandle;
			Gtk.Internal.ColorChooser.AddPalette(Handle.DangerousGetHandle(), orientation, colorsPerLine, colors != null ? colors.Length : 0, colors_native);
		}

		/// <summary>
		/// Gets the currently-selected color.
		/// </summary>
		/// <param name="color">
		/// a <see cref="Gdk.RGBA" /> to fill in with the current color.
		/// </param>
		public unsafe void GetRgba(out Gdk.RGBA color) {
			// A fresh RGBA is allocated so the native getter can fill its buffer.
			color = new Gdk.RGBA ();
			Gtk.Internal.ColorChooser.GetRgba(Handle.DangerousGetHandle(), color.Handle);
		}

		/// <summary>
		/// Returns whether the color chooser shows the alpha channel.
		/// </summary>
		public unsafe bool GetUseAlpha() {
			return Gtk.Internal.ColorChooser.GetUseAlpha(Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Sets the color.
		/// </summary>
		/// <param name="color">
		/// the new color value
		/// </param>
		public unsafe void SetRgba(Gdk.RGBA color) {
			Gtk.Internal.ColorChooser.SetRgba(Handle.DangerousGetHandle(), color.Handle);
		}

		/// <summary>
		/// Sets whether or not the color chooser should show the alpha channel.
		/// </summary>
		/// <param name="useAlpha">
		/// %TRUE if color chooser should use alpha channel, %FALSE if not
		/// </param>
		public unsafe void SetUseAlpha(bool useAlpha) {
			Gtk.Internal.ColorChooser.SetUseAlpha(Handle.DangerousGetHandle(), useAlpha);
		}

		/// <summary>
		/// Goes through the "rgba" GObject property instead of the direct getter and setter.
		/// </summary>
		public new Gdk.RGBA Rgba {
			get {
				return Gtk.ColorChooser.RgbaPropertyDefinition.Get (this);
			}
			set {
				Gtk.ColorChooser.RgbaPropertyDefinition.Set (this, value);
			}
		}

		public new bool UseAlpha {
			get {
				return Gtk.Internal.ColorChooser.GetUseAlpha(Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.ColorChooser.SetUseAlpha(Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>
		/// Handlers receive the sender as Gtk.ColorChooser, the sender type of ColorActivatedSignal.
		/// </summary>
		public new event GObject.SignalHandler<Gtk.ColorChooser, Gtk.ColorChooser.ColorActivatedSignalArgs> OnColorActivated {
			add {
				ColorActivatedSignal.Connect(this, value, false, null);
			}
			remove {
				ColorActivatedSignal.Disconnect(this, value);
			}
		}

		public new static readonly GObject.Signal<Gtk.ColorChooser, Gtk.ColorChooser.ColorActivatedSignalArgs> ColorActivatedSignal = new GObject.Signal<Gtk.ColorChooser, Gtk.ColorChooser.ColorActivatedSignalArgs>("color-activated", "OnColorActivated");
	}
}
