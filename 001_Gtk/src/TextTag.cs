#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TextTag — a set of attributes that applies to a range of text</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.TextTagHandle>]
	public class TextTag : GObject.Object, GObject.InstanceFactory
	{
		protected internal TextTag(Gtk.Internal.TextTagHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.TextTag.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.TextTag(new Gtk.Internal.TextTagHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// A new tag is not floating: its only reference passes to the toggle reference.
		/// </summary>
		public static Gtk.TextTag New(string? name)
		{
			using var nameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name);
			var ptr = Gtk.Internal.TextTag.New(nameOwnedHandle);
			var instance = new Gtk.TextTag(new Gtk.Internal.TextTagHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class TextTagHandle : GObject.Internal.ObjectHandle
	{
		public TextTagHandle(System.IntPtr handle) : base(handle) {}
	}

	public class TextTag
	{
		[DllImport("Gtk", EntryPoint = "gtk_text_tag_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_text_tag_new")]
		public static extern nint New(GLib.Internal.NullableUtf8StringHandle name);
	}
}
