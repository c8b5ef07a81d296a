/*
 * Wraps native string objects, such as StringList items, for managed code. Nothing here creates a
 * native string object, so wrappers come through the factory.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.StringObject — The item of a GtkStringList: an object holding one string</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.StringObjectHandle>]
	public class StringObject : GObject.Object, GObject.InstanceFactory
	{
		protected internal StringObject(Gtk.Internal.StringObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.StringObject.GetGType();

		/// <summary>
		/// Wraps an existing pointer without releasing any reference, unlike a New method. The
		/// boolean argument is ignored.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.StringObject(new Gtk.Internal.StringObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class StringObject
	{
		[DllImport("Gtk", EntryPoint = "gtk_string_object_get_type")]
		public static extern nuint GetGType();
	}

	public class StringObjectHandle : GObject.Internal.ObjectHandle
	{
		public StringObjectHandle(IntPtr handle) : base(handle) { }
	}
}
