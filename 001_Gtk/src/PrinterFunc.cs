#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Called for each printer that gtk_enumerate_printers finds; returning true stops the
	/// enumeration.
	/// </summary>
	public delegate bool PrinterFunc(Gtk.Printer printer);
}

namespace Gtk.Internal
{
	using System;

	public delegate bool PrinterFunc(nint printer, nint data);

	/// <summary>
	/// Lives until GTK calls DestroyNotify, when the enumeration has ended.
	/// </summary>
	public class PrinterFuncNotifiedHandler {

		public PrinterFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gtk.PrinterFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public PrinterFuncNotifiedHandler (Gtk.PrinterFunc managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint printer, nint data) {
				try {
					Gtk.Printer printer_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Printer>(printer, false);
					return managedCallback (printer_wrapper);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					// Stops the enumeration.
					return true;
				}
			};
		}

		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}

	}
}
