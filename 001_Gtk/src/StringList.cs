/*
 * Wraps a native string list model. New turns a managed string array into a native null-terminated
 * array, builds the list and gives the new object to a toggle-referenced wrapper. The factory
 * wraps pointers that native code hands back.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.StringList — A list model of GtkStringObject items, one for each string</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.StringListHandle>]
	public class StringList : GObject.Object, Gio.ListModel, GObject.InstanceFactory
	{
		protected internal StringList(Gtk.Internal.StringListHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.StringList.GetGType();

		/// <summary>
		/// A list of the given strings (copied); null makes an empty list.
		/// </summary>
		public static Gtk.StringList New(string[]? strings)
		{
			// The temporary native array is freed when New returns, after the native constructor
			// has run. A null array skips allocation and passes IntPtr.Zero.
			using var stringsOwnedHandle = strings is null ? null : GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(strings);
			var ptr = Gtk.Internal.StringList.New(stringsOwnedHandle?.DangerousGetHandle() ?? System.IntPtr.Zero);
			var instance = new Gtk.StringList(new Gtk.Internal.StringListHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			// Drops the reference the native constructor returned, after AddToggleRef has run.
			// Create below drops no reference.
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.StringList(new Gtk.Internal.StringListHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class StringList
	{
		[DllImport("Gtk", EntryPoint = "gtk_string_list_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_string_list_new")]
		public static extern nint New(IntPtr strings);
	}

	public class StringListHandle : GObject.Internal.ObjectHandle
	{
		public StringListHandle(IntPtr handle) : base(handle) { }
	}
}
