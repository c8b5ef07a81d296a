namespace Gtk
{
	/// <summary>
	/// Decides whether a font family and face are shown in a font chooser; true shows them.
	/// </summary>
	public delegate bool FontFilterFunc(Pango.FontFamily family, Pango.FontFace face);
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool FontFilterFunc(IntPtr family, IntPtr face, IntPtr data);

	/// <summary>
	/// Adapter for a callback that native code keeps until it calls DestroyNotify: the GCHandle
	/// keeps this object, and so NativeCallback, alive until then.
	/// </summary>
	public class FontFilterFuncNotifiedHandler
	{
		private Gtk.FontFilterFunc managedCallback;
		private GCHandle gch;
		public FontFilterFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public FontFilterFuncNotifiedHandler(Gtk.FontFilterFunc managed)
		{
			managedCallback = managed;
			gch = GCHandle.Alloc (this);
			DestroyNotify = (IntPtr data) => gch.Free ();
			NativeCallback = (IntPtr family, IntPtr face, IntPtr data) =>
			{
				// Family and face are borrowed from the chooser's font map.
				var __family = GObject.Internal.InstanceWrapper.WrapHandle<Pango.FontFamily>(family, false);
				var __face = GObject.Internal.InstanceWrapper.WrapHandle<Pango.FontFace>(face, false);
				return managedCallback (__family, __face);
			};
		}
	}
}
