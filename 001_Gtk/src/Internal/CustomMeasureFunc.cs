/*
 * Adapts a managed Gtk.CustomMeasureFunc into a delegate that native code can call, in four
 * variants that differ only in how long the wrapper object stays reachable. Each handler wraps the
 * raw widget pointer as a Gtk.Widget and forwards the orientation and size. The four out values go
 * straight back to the native caller. The async variant frees its GCHandle after one call and the
 * call variant holds none. The forever variant never frees its handle in this class, and the
 * notified variant frees it when native code invokes DestroyNotify.
 */
namespace Gtk.Internal {
	using System;

	public class CustomMeasureFuncAsyncHandler {
		private Gtk.CustomMeasureFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomMeasureFunc NativeCallback;

		public CustomMeasureFuncAsyncHandler (Gtk.CustomMeasureFunc managed)
		{
			managedCallback = managed;
			// The GCHandle roots this object and with it NativeCallback, so the delegate is not
			// collected while native code holds only a function pointer to it.
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new CustomMeasureFunc (Handler);
		}
		private void Handler (nint widget, Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline)
		{
			try {
				Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
				managedCallback (widget_wrapper, orientation, forSize, out minimum, out natural, out minimumBaseline, out naturalBaseline);
 				// This is reached only after the managed callback returns normally, so the wrapper
 				// is meant to serve a single invocation.
 				gch.Free ();
			} catch (Exception e) {
				GLib.UnhandledException.Raise (e);
				// After GLib.UnhandledException.Raise reports the error, the exception is rethrown
				// rather than swallowed.
				throw;
			}
		}

	}

	/// <summary>
	/// This handler holds no GCHandle, so the caller must keep this object reachable for as long as
	/// native code might invoke NativeCallback.
	/// </summary>
	public class CustomMeasureFuncCallHandler {
		private Gtk.CustomMeasureFunc managedCallback;

		public CustomMeasureFunc NativeCallback;

		public CustomMeasureFuncCallHandler (Gtk.CustomMeasureFunc managed)
		{
			managedCallback = managed;
			NativeCallback = new CustomMeasureFunc (Handler);
		}
		private void Handler (nint widget, Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline)
		{
			try {
				Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
 				managedCallback (widget_wrapper, orientation, forSize, out minimum, out natural, out minimumBaseline, out naturalBaseline);
			} catch (Exception e) {
				GLib.UnhandledException.Raise (e);
				throw;
			}
		}

	}

	public class CustomMeasureFuncForeverHandler {
		private Gtk.CustomMeasureFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomMeasureFunc NativeCallback;

		public CustomMeasureFuncForeverHandler (Gtk.CustomMeasureFunc managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new CustomMeasureFunc (Handler);
		}
		private void Handler (nint widget, Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline)
		{
			try {
				Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
				managedCallback (widget_wrapper, orientation, forSize, out minimum, out natural, out minimumBaseline, out naturalBaseline);
			} catch (Exception e) {
				GLib.UnhandledException.Raise (e);
				throw;
			}
		}

	}

	public class CustomMeasureFuncNotifiedHandler {

		public CustomMeasureFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gtk.CustomMeasureFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomMeasureFuncNotifiedHandler (Gtk.CustomMeasureFunc managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			// A null managed callback yields null for both NativeCallback and DestroyNotify and
			// allocates no GCHandle, so the native side receives no function pointers.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new CustomMeasureFunc (Handler);
		}

		/// <summary>
		/// The userData argument is ignored; the handle freed is the one stored on this instance.
		/// </summary>
		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}

		private void Handler (nint widget, Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline)
		{
			try {
				Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
				managedCallback (widget_wrapper, orientation, forSize, out minimum, out natural, out minimumBaseline, out naturalBaseline);
			} catch (Exception e) {
				GLib.UnhandledException.Raise (e);
				throw;
			}
		}

	}

}
