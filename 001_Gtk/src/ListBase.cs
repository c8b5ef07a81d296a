/*
 * Wraps GtkListBase with a type id and an instance factory; the Gtk.Internal part holds the type
 * getter and a WidgetHandle subclass.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ListBase — The abstract base class of GtkListView and GtkGridView</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ListBaseHandle>]
	public class ListBase : Gtk.Widget, GObject.InstanceFactory
	{
		protected internal ListBase(Gtk.Internal.ListBaseHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.ListBase.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			// The ownership flag is dropped: the handle is built with its one-argument
			// constructor, and the instance is then registered with InstanceCache through a toggle
			// reference before it is returned.
			var instance = new Gtk.ListBase(new Gtk.Internal.ListBaseHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ListBase
	{
		[DllImport("Gtk", EntryPoint = "gtk_list_base_get_type")]
		public static extern nuint GetGType();
	}

	public class ListBaseHandle : WidgetHandle
	{
		public ListBaseHandle(IntPtr handle) : base(handle) { }
		public ListBaseHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) { }
	}
}
