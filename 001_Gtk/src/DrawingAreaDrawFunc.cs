using System;

#nullable enable
namespace Gtk
{
	/// <summary>
	/// Draws the area's content with cr, for the area's current width and height.
	/// </summary>
	public delegate void DrawingAreaDrawFunc(Gtk.DrawingArea drawingArea, Cairo.Context cr, int width, int height);
}

namespace Gtk.Internal
{
	public delegate void DrawingAreaDrawFunc(IntPtr drawingArea, IntPtr cr, int width, int height, IntPtr userData);

	/// <summary>
	/// Keeps the managed draw function alive from the set call until native code drops it and
	/// calls DestroyNotify.
	/// </summary>
	public class DrawingAreaDrawFuncNotifiedHandler {

		public DrawingAreaDrawFunc? NativeCallback;
		public GLib.Internal.DestroyNotify? DestroyNotify;
		private Gtk.DrawingAreaDrawFunc? managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public DrawingAreaDrawFuncNotifiedHandler (Gtk.DrawingAreaDrawFunc? managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			// With a null callback nothing is allocated, and both NativeCallback and DestroyNotify
			// are null.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (IntPtr drawingArea, IntPtr cr, int width, int height, IntPtr userData) {
				try {
					Gtk.DrawingArea drawingAreaWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.DrawingArea>(drawingArea, false);
					// The context belongs to GTK for the duration of the draw.
					var crWrapper = new Cairo.Context(new Cairo.Internal.ContextUnownedHandle(cr));
					managedCallback (drawingAreaWrapper, crWrapper, width, height);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
				}
			};
		}

		void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
