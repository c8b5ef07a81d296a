/*
 * Adapts a managed Gtk.CustomRequestModeFunc into native-callable delegates. Each delegate is a
 * lambda that wraps the widget pointer as a Gtk.Widget and returns the managed result unchanged to
 * the native caller. The four classes differ only in lifetime: one frees its GCHandle after a
 * call, one holds none, one never frees it in this class, and one frees it from DestroyNotify.
 */
namespace Gtk.Internal {
	using System;

	public class CustomRequestModeFuncAsyncHandler {
		private Gtk.CustomRequestModeFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomRequestModeFunc NativeCallback;

		public CustomRequestModeFuncAsyncHandler (Gtk.CustomRequestModeFunc managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint widget) {
				try {
					Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
					var __ret = managedCallback (widget_wrapper);
					// The result is captured before the handle is freed, so it can still be
					// returned after the root is gone.
					gch.Free ();
					return __ret;
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}
	}

	/// <summary>
	/// With no GCHandle, NativeCallback is valid only while this object is kept reachable by other
	/// means.
	/// </summary>
	public class CustomRequestModeFuncCallHandler {
		private Gtk.CustomRequestModeFunc managedCallback;

		public CustomRequestModeFunc NativeCallback;

		public CustomRequestModeFuncCallHandler (Gtk.CustomRequestModeFunc managed)
		{
			managedCallback = managed;
			NativeCallback = delegate (nint widget) {
				try {
					Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
					return managedCallback (widget_wrapper);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}
	}

	public class CustomRequestModeFuncForeverHandler {
		private Gtk.CustomRequestModeFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomRequestModeFunc NativeCallback;

		public CustomRequestModeFuncForeverHandler (Gtk.CustomRequestModeFunc managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint widget) {
				try {
					Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
					return managedCallback (widget_wrapper);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}
	}

	public class CustomRequestModeFuncNotifiedHandler {

		public CustomRequestModeFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gtk.CustomRequestModeFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public CustomRequestModeFuncNotifiedHandler (Gtk.CustomRequestModeFunc managed)
		{
			// DestroyNotify is assigned first and then cleared again when the managed callback is
			// null, so a null input produces null for both delegates.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint widget) {
				try {
					Gtk.Widget widget_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
					return managedCallback (widget_wrapper);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}

		/// <summary>
		/// Native code calls this once it drops the function pointer; within this class it is the
		/// only place the GCHandle is freed.
		/// </summary>
		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}

	}

}
