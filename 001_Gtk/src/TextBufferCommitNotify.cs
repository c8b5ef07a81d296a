#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// GTK 4.16: told of an insertion or deletion in buffer, before or after it is committed.
	/// </summary>
	public delegate void TextBufferCommitNotify(Gtk.TextBuffer buffer, Gtk.TextBufferNotifyFlags flags, uint position, uint length);
}

namespace Gtk.Internal
{
	using System;

	public delegate void TextBufferCommitNotify(IntPtr buffer, Gtk.TextBufferNotifyFlags flags, uint position, uint length, IntPtr userData);

	/// <summary>
	/// Kept alive by its GCHandle until the native side calls DestroyNotify, which frees it.
	/// </summary>
	public class TextBufferCommitNotifyNotifiedHandler
	{
		private Gtk.TextBufferCommitNotify managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public TextBufferCommitNotify NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public TextBufferCommitNotifyNotifiedHandler(Gtk.TextBufferCommitNotify managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this);
			NativeCallback = new TextBufferCommitNotify(Handler);
			DestroyNotify = new GLib.Internal.DestroyNotify(Destroy);
		}

		private void Handler(IntPtr buffer, Gtk.TextBufferNotifyFlags flags, uint position, uint length, IntPtr userData)
		{
			try {
				var bufferWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TextBuffer>(buffer, false);
				managedCallback(bufferWrapper, flags, position, length);
			} catch (Exception e) {
				// An exception can't unwind through the native caller, so it is reported here.
				GLib.UnhandledException.Raise(e);
			}
		}

		private void Destroy(IntPtr userData)
		{
			gch.Free();
		}
	}
}
