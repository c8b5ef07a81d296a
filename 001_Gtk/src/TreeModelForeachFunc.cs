#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Called with each row of a TreeModel; returning true stops the walk.
	/// </summary>
	public delegate bool TreeModelForeachFunc(Gtk.TreeModel model, Gtk.TreePath path, Gtk.TreeIter iter);
}

namespace Gtk.Internal
{
	using System;

	public delegate bool TreeModelForeachFunc(IntPtr model, IntPtr path, IntPtr iter, IntPtr data);

	/// <summary>
	/// Lives for one native call; the caller keeps it referenced until the call returns. The path
	/// and iterator handed to the managed callback are the native ones, valid during the call.
	/// </summary>
	public class TreeModelForeachFuncCallHandler
	{
		private Gtk.TreeModelForeachFunc managedCallback;

		public TreeModelForeachFunc NativeCallback;

		public TreeModelForeachFuncCallHandler(Gtk.TreeModelForeachFunc managed)
		{
			managedCallback = managed;
			NativeCallback = new TreeModelForeachFunc(Handler);
		}

		private bool Handler(IntPtr model, IntPtr path, IntPtr iter, IntPtr data)
		{
			try {
				var modelWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TreeModel>(model, false);
				return managedCallback(modelWrapper, new Gtk.TreePath(new TreePathUnownedHandle(path)), new Gtk.TreeIter(new TreeIterUnownedHandle(iter)));
			} catch (Exception e) {
				// An exception can't unwind through the native caller: it is reported here and
				// the walk stops.
				GLib.UnhandledException.Raise(e);
				return true;
			}
		}
	}
}
