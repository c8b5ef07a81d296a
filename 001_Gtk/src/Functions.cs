#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// GTK's functions that belong to no class.
	/// </summary>
	public static partial class Functions
	{
		/// <summary>
		/// Calls func for each printer that the print backends list, until it returns true. With
		/// wait, it returns only when every backend has listed its printers; else func may run
		/// later from the main loop.
		/// </summary>
		public static void EnumeratePrinters(Gtk.PrinterFunc func, bool wait)
		{
			var funcHandler = new Gtk.Internal.PrinterFuncNotifiedHandler(func);
			Gtk.Internal.Functions.EnumeratePrinters(funcHandler.NativeCallback, System.IntPtr.Zero, funcHandler.DestroyNotify, wait);
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public static partial class Functions
	{
		[DllImport("Gtk", EntryPoint = "gtk_enumerate_printers")]
		public static extern void EnumeratePrinters(Gtk.Internal.PrinterFunc func, nint data, GLib.Internal.DestroyNotify destroy, bool wait);
	}
}
