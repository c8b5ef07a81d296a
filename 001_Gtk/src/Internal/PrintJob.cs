/*
 * Binds GtkPrintJob, which sends one document to one printer. PrintJob's entry points take the
 * job's raw pointer first. A job is built from a title, a printer, print settings and a page
 * setup. Its content comes either from a source file or descriptor or from drawing on its surface.
 * Send then hands the job to the printer and reports completion through a callback. The getters
 * and setters cover collation, copies, page selection, n-up layout, scale, rotation and status
 * tracking.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Handle of a GtkPrintJob; its creator sets up the references.
	/// </summary>
	public class PrintJobHandle : GObject.Internal.ObjectHandle {
		/// <summary>
		/// There is a single constructor, so ownership always follows the ObjectHandle default.
		/// </summary>
		public PrintJobHandle (IntPtr handle) : base (handle) {}
	}

	public class PrintJob {
		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The title may not be null; the printer, settings and page setup are passed as raw object
		/// pointers.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_new")]
		public static extern IntPtr New(GLib.Internal.NonNullableUtf8StringHandle title, IntPtr printer, IntPtr settings, IntPtr pageSetup);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_collate")]
		public static extern bool GetCollate(IntPtr job);

		/// <summary>
		/// Number of document pages placed on each sheet; GetNUpLayout gives their arrangement on
		/// the sheet.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_n_up")]
		public static extern uint GetNUp(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_n_up_layout")]
		public static extern Gtk.NumberUpLayout GetNUpLayout(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_num_copies")]
		public static extern int GetNumCopies(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_page_set")]
		public static extern Gtk.PageSet GetPageSet(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_pages")]
		public static extern Gtk.PrintPages GetPages(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_printer")]
		public static extern IntPtr GetPrinter(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_reverse")]
		public static extern bool GetReverse(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_rotate")]
		public static extern bool GetRotate(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_scale")]
		public static extern double GetScale(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_settings")]
		public static extern IntPtr GetSettings(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_status")]
		public static extern Gtk.PrintStatus GetStatus(IntPtr job);

		/// <summary>
		/// The surface belongs to the job.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_surface")]
		public static extern Cairo.Internal.SurfaceUnownedHandle GetSurface(IntPtr job, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_title")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetTitle(IntPtr job);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_get_track_print_status")]
		public static extern bool GetTrackPrintStatus(IntPtr job);

		/// <summary>
		/// The callback runs when the job finishes or fails, and userData is passed back to it.
		/// dnotify then releases userData, so the managed delegate must stay reachable until that
		/// point; otherwise native code would call a collected delegate.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_send")]
		public static extern void Send(IntPtr job, Gtk.Internal.PrintJobCompleteFunc callback, IntPtr userData, GLib.Internal.DestroyNotify dnotify);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_collate")]
		public static extern void SetCollate(IntPtr job, bool collate);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_n_up")]
		public static extern void SetNUp(IntPtr job, uint nUp);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_n_up_layout")]
		public static extern void SetNUpLayout(IntPtr job, Gtk.NumberUpLayout layout);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_num_copies")]
		public static extern void SetNumCopies(IntPtr job, int numCopies);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_page_set")]
		public static extern void SetPageSet(IntPtr job, Gtk.PageSet pageSet);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_pages")]
		public static extern void SetPages(IntPtr job, Gtk.PrintPages pages);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_reverse")]
		public static extern void SetReverse(IntPtr job, bool reverse);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_rotate")]
		public static extern void SetRotate(IntPtr job, bool rotate);

		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_scale")]
		public static extern void SetScale(IntPtr job, double scale);

		/// <summary>
		/// The job reads its content from the open descriptor; returns false and fills error on
		/// failure.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_source_fd")]
		public static extern bool SetSourceFd(IntPtr job, int fd, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns false and fills error when the file cannot be used as the job's source.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_source_file")]
		public static extern bool SetSourceFile(IntPtr job, GLib.Internal.NonNullablePlatformStringHandle filename, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// When enabled, the job keeps following its status after being sent to the printer, and
		/// GetStatus reports it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_job_set_track_print_status")]
		public static extern void SetTrackPrintStatus(IntPtr job, bool trackStatus);
	}
}
