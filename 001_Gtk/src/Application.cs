#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Application — Application class</para>
	/// <para>
	/// Initializes GTK when it starts up and runs until its last window is closed.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ApplicationHandle>]
	public class Application : Gio.Application, GObject.InstanceFactory
	{
		protected internal Application(Gtk.Internal.ApplicationHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Application.GetGType();

		/// <summary>
		/// The new application's only reference passes to the toggle reference.
		/// </summary>
		public static Gtk.Application New(string? applicationId, Gio.ApplicationFlags flags)
		{
			using var applicationIdOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(applicationId);
			var ptr = Gtk.Internal.Application.New(applicationIdOwnedHandle, flags);
			var instance = new Gtk.Application(new Gtk.Internal.ApplicationHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Application(new Gtk.Internal.ApplicationHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class Application
	{
		[DllImport("Gtk", EntryPoint = "gtk_application_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_application_new")]
		public static extern nint New(GLib.Internal.NullableUtf8StringHandle applicationId, Gio.ApplicationFlags flags);
	}
}
