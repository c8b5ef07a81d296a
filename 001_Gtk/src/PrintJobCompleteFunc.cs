#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Called when a print job completes or fails; error is null on success.
	/// </summary>
	public delegate void PrintJobCompleteFunc(Gtk.PrintJob printJob, GLib.GException? error);
}

namespace Gtk.Internal
{
	using System;

	public delegate void PrintJobCompleteFunc(nint printJob, nint userData, nint error);

	/// <summary>
	/// Lives until GTK calls DestroyNotify, after the job's callback has run.
	/// </summary>
	public class PrintJobCompleteFuncNotifiedHandler {

		public PrintJobCompleteFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gtk.PrintJobCompleteFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public PrintJobCompleteFuncNotifiedHandler (Gtk.PrintJobCompleteFunc managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint printJob, nint userData, nint error) {
				try {
					Gtk.PrintJob printJob_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.PrintJob>(printJob, false);
					// The error belongs to GTK: the exception reads it and leaves it.
					GLib.GException? error_wrapper = error == IntPtr.Zero ? null : new GLib.GException(new GLib.Internal.ErrorUnownedHandle(error));
					managedCallback (printJob_wrapper, error_wrapper);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
				}
			};
		}

		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}

	}
}
