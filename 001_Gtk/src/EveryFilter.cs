/*
 * Wraps GTK's every-filter, a MultiFilter subclass. New creates the native object and ties the
 * wrapper to it with a toggle reference. It then drops the reference from the native constructor.
 * The factory path for pointers that already exist adds the toggle reference but drops none.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.EveryFilter — A MultiFilter that keeps an item when every one of its filters does</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.EveryFilterHandle>]
	public class EveryFilter : Gtk.MultiFilter, GObject.InstanceFactory
	{
		protected internal EveryFilter(Gtk.Internal.EveryFilterHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.EveryFilter.GetGType();

		/// <summary>
		/// An empty filter, which keeps every item.
		/// </summary>
		public static Gtk.EveryFilter New()
		{
			var ptr = Gtk.Internal.EveryFilter.New();
			var instance = new Gtk.EveryFilter(new Gtk.Internal.EveryFilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			// Without this unref, the reference returned by gtk_every_filter_new would never be
			// released. The toggle reference is left to keep the native object alive.
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		/// <summary>
		/// The ownership flag is ignored here. Unlike New, this path releases no reference after
		/// adding the toggle reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.EveryFilter(new Gtk.Internal.EveryFilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class EveryFilter
	{
		[DllImport("Gtk", EntryPoint = "gtk_every_filter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_every_filter_new")]
		public static extern nint New();
	}

	public class EveryFilterHandle : MultiFilterHandle
	{
		public EveryFilterHandle(IntPtr handle) : base(handle) { }
	}
}
