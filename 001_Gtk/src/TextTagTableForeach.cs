#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Called with each tag of a TextTagTable.
	/// </summary>
	public delegate void TextTagTableForeach(Gtk.TextTag tag);
}

namespace Gtk.Internal
{
	using System;

	public delegate void TextTagTableForeach(IntPtr tag, IntPtr data);

	/// <summary>
	/// Lives for one native call; the caller keeps it referenced until the call returns.
	/// </summary>
	public class TextTagTableForeachCallHandler
	{
		private Gtk.TextTagTableForeach managedCallback;

		public TextTagTableForeach NativeCallback;

		public TextTagTableForeachCallHandler(Gtk.TextTagTableForeach managed)
		{
			managedCallback = managed;
			NativeCallback = new TextTagTableForeach(Handler);
		}

		private void Handler(IntPtr tag, IntPtr data)
		{
			try {
				var tagWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TextTag>(tag, false);
				managedCallback(tagWrapper);
			} catch (Exception e) {
				// An exception can't unwind through the native caller, so it is reported here.
				GLib.UnhandledException.Raise(e);
			}
		}
	}
}
