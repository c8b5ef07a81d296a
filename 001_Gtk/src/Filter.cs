/*
 * Wraps GTK's base filter type. Match asks the native filter whether one item passes. The factory
 * wraps existing native filters as a plain Filter with a toggle reference. The CreationData
 * constructor is marked obsolete, and the handle constructor is the one the factory calls.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Filter — Filtering items; decides whether an item is kept</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.FilterHandle>]
	public class Filter : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Filter(Gtk.Internal.FilterHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// The Obsolete attribute makes every use of this constructor raise a compiler warning.
		/// </summary>
		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Filter(GObject.CreationData data) : base(data)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Filter.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			// The wrapper built here is always a plain Filter, whatever subclass the native object
			// has.
			var instance = new Gtk.Filter(new Gtk.Internal.FilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// Whether the filter keeps item.
		/// </summary>
		public bool Match(GObject.Object item)
		{
			// Both objects go to native code as raw pointers. The answer is computed by GTK for
			// this one item on each call, and nothing is cached here.
			return Gtk.Internal.Filter.Match(Handle.DangerousGetHandle(), item.Handle.DangerousGetHandle());
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Filter
	{
		[DllImport("Gtk", EntryPoint = "gtk_filter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_filter_match")]
		public static extern bool Match(nint self, nint item);
	}

	public class FilterHandle : GObject.Internal.ObjectHandle
	{
		public FilterHandle(IntPtr handle) : base(handle) { }
	}
}
