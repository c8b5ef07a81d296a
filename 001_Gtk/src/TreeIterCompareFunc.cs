#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Orders two rows of a TreeModel: negative, zero or positive as a sorts before, with or
	/// after b.
	/// </summary>
	public delegate int TreeIterCompareFunc(Gtk.TreeModel model, Gtk.TreeIter a, Gtk.TreeIter b);
}

namespace Gtk.Internal
{
	using System;

	public delegate int TreeIterCompareFunc(IntPtr model, IntPtr a, IntPtr b, IntPtr userData);

	/// <summary>
	/// Kept alive by its GCHandle until the native side calls DestroyNotify, which frees it.
	/// </summary>
	public class TreeIterCompareFuncNotifiedHandler
	{
		private Gtk.TreeIterCompareFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public TreeIterCompareFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public TreeIterCompareFuncNotifiedHandler(Gtk.TreeIterCompareFunc managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this);
			NativeCallback = new TreeIterCompareFunc(Handler);
			DestroyNotify = new GLib.Internal.DestroyNotify(Destroy);
		}

		private int Handler(IntPtr model, IntPtr a, IntPtr b, IntPtr userData)
		{
			try {
				var modelWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TreeModel>(model, false);
				return managedCallback(modelWrapper, new Gtk.TreeIter(new TreeIterUnownedHandle(a)), new Gtk.TreeIter(new TreeIterUnownedHandle(b)));
			} catch (Exception e) {
				// An exception can't unwind through the native caller: it is reported here and
				// the rows count as equal.
				GLib.UnhandledException.Raise(e);
				return 0;
			}
		}

		private void Destroy(IntPtr userData)
		{
			gch.Free();
		}
	}
}
