/*
 * Wraps a native application window. New passes the application's raw pointer to the native
 * constructor, and both New and the instance factory go through CreateInstance, which adds a
 * toggle reference and takes no other reference step.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ApplicationWindow — A GtkWindow that belongs to a GtkApplication</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ApplicationWindowHandle>]
	public class ApplicationWindow : Gtk.Window, GObject.InstanceFactory
	{
		protected internal ApplicationWindow(Gtk.Internal.ApplicationWindowHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.ApplicationWindow.GetGType();

		public static Gtk.ApplicationWindow New(Gtk.Application application)
		{
			// Unlike Adjustment.New, nothing here sinks or drops the reference that the native
			// constructor returns.
			return CreateInstance(Gtk.Internal.ApplicationWindow.New(application.Handle.DangerousGetHandle()));
		}

		private static Gtk.ApplicationWindow CreateInstance(nint ptr)
		{
			var instance = new Gtk.ApplicationWindow(new Gtk.Internal.ApplicationWindowHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			return CreateInstance(ptr);
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class ApplicationWindow
	{
		[DllImport("Gtk", EntryPoint = "gtk_application_window_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_application_window_new")]
		public static extern nint New(nint application);
	}
}
