namespace Gtk
{
	/// <summary>
	/// Turns a scale's value into the text that the scale shows.
	/// </summary>
	public delegate string ScaleFormatValueFunc(Gtk.Scale scale, double value);
}

namespace Gtk.Internal
{
	using System;

	/// <summary>
	/// The native GtkScaleFormatValueFunc; it returns a newly allocated string.
	/// </summary>
	[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
	public delegate nint ScaleFormatValueFunc(nint scale, double value, nint userData);

	/// <summary>
	/// Lives until native code calls DestroyNotify, when the function is replaced or the scale is
	/// finalized.
	/// </summary>
	public class ScaleFormatValueFuncNotifiedHandler {

		public ScaleFormatValueFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gtk.ScaleFormatValueFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public ScaleFormatValueFuncNotifiedHandler (Gtk.ScaleFormatValueFunc managed)
		{
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = delegate (nint scale, double value, nint userData) {
				try {
					Gtk.Scale scale_wrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Scale>(scale, false);
					// GTK frees the returned string with g_free, so it is handed over in GLib
					// memory and the managed handle gives up its ownership.
					var text = GLib.Internal.NullableUtf8StringOwnedHandle.Create (managedCallback (scale_wrapper, value));
					var ptr = text.DangerousGetHandle ();
					text.SetHandleAsInvalid ();
					return ptr;
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					return IntPtr.Zero;
				}
			};
		}

		void DestroyCallback (nint userData)
		{
			gch.Free ();
		}
	}
}
