#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Sets a column's cell renderer's attributes for a row of the model, instead of the attribute mapping.
	/// </summary>
	public delegate void TreeCellDataFunc(Gtk.TreeViewColumn treeColumn, Gtk.CellRenderer cell, Gtk.TreeModel treeModel, Gtk.TreeIter iter);
}

namespace Gtk.Internal
{
	using System;

	public delegate void TreeCellDataFunc(IntPtr treeColumn, IntPtr cell, IntPtr treeModel, IntPtr iter, IntPtr data);

	/// <summary>
	/// Kept alive by its GCHandle until the native side calls DestroyNotify, which frees it. The
	/// iterator handed to the managed callback is the native one, valid during the call.
	/// </summary>
	public class TreeCellDataFuncNotifiedHandler
	{
		private Gtk.TreeCellDataFunc managedCallback;
		private System.Runtime.InteropServices.GCHandle gch;

		public TreeCellDataFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public TreeCellDataFuncNotifiedHandler(Gtk.TreeCellDataFunc managed)
		{
			managedCallback = managed;
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this);
			NativeCallback = new TreeCellDataFunc(Handler);
			DestroyNotify = new GLib.Internal.DestroyNotify(Destroy);
		}

		private void Handler(IntPtr treeColumn, IntPtr cell, IntPtr treeModel, IntPtr iter, IntPtr data)
		{
			try {
				var treeColumnWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TreeViewColumn>(treeColumn, false);
				var cellWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.CellRenderer>(cell, false);
				var treeModelWrapper = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.TreeModel>(treeModel, false);
				managedCallback(treeColumnWrapper, cellWrapper, treeModelWrapper, new Gtk.TreeIter(new TreeIterUnownedHandle(iter)));
			} catch (Exception e) {
				// An exception can't unwind through the native caller, so it is reported here.
				GLib.UnhandledException.Raise(e);
			}
		}

		private void Destroy(IntPtr data)
		{
			gch.Free();
		}
	}
}
