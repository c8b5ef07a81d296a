/*
 * Binds GTK's string filter to managed code. New and the factory's Create each wrap a native
 * pointer in a StringFilter and register a toggle reference. SetSearch passes the search term
 * across as a UTF-8 string. The Gtk.Internal classes hold the P/Invoke entry points and a handle
 * type derived from FilterHandle.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.StringFilter — Keeps the items whose string, from an expression, matches a search</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.StringFilterHandle>]
	public class StringFilter : Gtk.Filter, GObject.InstanceFactory
	{
		protected internal StringFilter(Gtk.Internal.StringFilterHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.StringFilter.GetGType();

		/// <summary>
		/// The native constructor takes over the expression's reference, so one is added first.
		/// </summary>
		public static Gtk.StringFilter New(Gtk.Expression? expression)
		{
			if (expression is not null)
				Gtk.Internal.Expression.Ref(expression.Handle);
			var ptr = Gtk.Internal.StringFilter.New(expression is null ? System.IntPtr.Zero : expression.Handle);
			var instance = new Gtk.StringFilter(new Gtk.Internal.StringFilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			// Drops the reference that New returned, once the toggle reference is in place to keep
			// the object alive.
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.StringFilter(new Gtk.Internal.StringFilterHandle(ptr));
			// Unlike New, no Unref follows: the given pointer is wrapped as it is.
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// The search term; null or empty keeps every item.
		/// </summary>
		public void SetSearch(string? search)
		{
			// The UTF-8 copy is freed when the method returns.
			using var searchOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(search);
			Gtk.Internal.StringFilter.SetSearch(Handle.DangerousGetHandle(), searchOwnedHandle);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class StringFilter
	{
		[DllImport("Gtk", EntryPoint = "gtk_string_filter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_string_filter_new")]
		public static extern nint New(IntPtr expression);

		[DllImport("Gtk", EntryPoint = "gtk_string_filter_set_search")]
		public static extern void SetSearch(nint self, GLib.Internal.NullableUtf8StringHandle search);
	}

	public class StringFilterHandle : FilterHandle
	{
		public StringFilterHandle(IntPtr handle) : base(handle) { }
	}
}
