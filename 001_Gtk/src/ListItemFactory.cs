/*
 * Wraps GtkListItemFactory with a type id and an instance factory for native pointers, plus the
 * matching type getter and handle in Gtk.Internal.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ListItemFactory — Creates widgets for the items taken from a GListModel</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ListItemFactoryHandle>]
	public class ListItemFactory : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal ListItemFactory(Gtk.Internal.ListItemFactoryHandle handle) : base(handle)
		{
		}

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected ListItemFactory(GObject.CreationData data) : base(data)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.ListItemFactory.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			// As in ListBase, the ownership flag is ignored and the instance is registered with
			// InstanceCache through a toggle reference before it is returned.
			var instance = new Gtk.ListItemFactory(new Gtk.Internal.ListItemFactoryHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ListItemFactory
	{
		[DllImport("Gtk", EntryPoint = "gtk_list_item_factory_get_type")]
		public static extern nuint GetGType();
	}

	public class ListItemFactoryHandle : GObject.Internal.ObjectHandle
	{
		/// <summary>
		/// Only the one-argument constructor exists, so no ownership flag can reach this handle.
		/// </summary>
		public ListItemFactoryHandle(IntPtr handle) : base(handle) { }
	}
}
