/*
 * Binds GtkPrinter, one printer offered by a print backend. Printer's entry points take the
 * printer's raw pointer first and report its capabilities, state, descriptive strings, margins and
 * supported papers. Some data arrives later: HasDetails tells whether it is present, and
 * RequestDetails asks the backend to fetch it. Returned strings and the backend stay owned by the
 * printer.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Handle of a GtkPrinter; its creator sets up the references.
	/// </summary>
	public class PrinterHandle : GObject.Internal.ObjectHandle {
		/// <summary>
		/// There is a single constructor, so ownership always follows the ObjectHandle default.
		/// </summary>
		public PrinterHandle (IntPtr handle) : base (handle) {}
	}

	public class Printer {
		[DllImport("Gtk", EntryPoint = "gtk_printer_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The parameter carries the @ prefix because virtual is a C# keyword; true marks a printer
		/// that prints to a file rather than to a device.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_new")]
		public static extern IntPtr New(GLib.Internal.NonNullableUtf8StringHandle name, Gtk.Internal.PrintBackendHandle backend, bool @virtual);

		[DllImport("Gtk", EntryPoint = "gtk_printer_accepts_pdf")]
		public static extern bool AcceptsPdf(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_accepts_ps")]
		public static extern bool AcceptsPs(IntPtr printer);

		/// <summary>
		/// Orders two printers, returning a negative, zero or positive value as a comparer does.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_compare")]
		public static extern int Compare(IntPtr a, IntPtr b);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_backend")]
		public static extern Gtk.Internal.PrintBackendUnownedHandle GetBackend(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_capabilities")]
		public static extern Gtk.PrintCapabilities GetCapabilities(IntPtr printer);

		/// <summary>
		/// Returns a new reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_get_default_page_size")]
		public static extern IntPtr GetDefaultPageSize(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_description")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetDescription(IntPtr printer);

		/// <summary>
		/// Returns true only when the margins were retrieved, so read the out values only in that
		/// case.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_get_hard_margins")]
		public static extern bool GetHardMargins(IntPtr printer, out double top, out double bottom, out double left, out double right);

		/// <summary>
		/// Same as GetHardMargins, but for the given paper size.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_get_hard_margins_for_paper_size")]
		public static extern bool GetHardMarginsForPaperSize(IntPtr printer, Gtk.Internal.PaperSizeHandle paperSize, out double top, out double bottom, out double left, out double right);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_icon_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetIconName(IntPtr printer);

		/// <summary>
		/// Number of jobs queued on this printer.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_get_job_count")]
		public static extern int GetJobCount(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_location")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetLocation(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_get_state_message")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetStateMessage(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_has_details")]
		public static extern bool HasDetails(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_is_accepting_jobs")]
		public static extern bool IsAcceptingJobs(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_is_active")]
		public static extern bool IsActive(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_is_default")]
		public static extern bool IsDefault(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_is_paused")]
		public static extern bool IsPaused(IntPtr printer);

		[DllImport("Gtk", EntryPoint = "gtk_printer_is_virtual")]
		public static extern bool IsVirtual(IntPtr printer);

		/// <summary>
		/// Returns a new list of new page setup references.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_list_papers")]
		public static extern IntPtr ListPapers(IntPtr printer);

		/// <summary>
		/// Asks the backend for the details asynchronously; HasDetails turns true once they have
		/// arrived.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_printer_request_details")]
		public static extern void RequestDetails(IntPtr printer);
	}
}
