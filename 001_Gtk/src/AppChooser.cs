#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkAppChooser</c> is the interface of widgets that let the user pick an application for
	/// a content type.
	/// </summary>
	public interface AppChooser : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.AppChooser.GetGType();

		public static readonly GObject.Property<string, Gtk.AppChooser> ContentTypePropertyDefinition = new GObject.Property<string, Gtk.AppChooser>("content-type", "ContentType");

		Gio.AppInfo? GetAppInfo();

		string GetContentType();

		void Refresh();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class AppChooser
	{
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new reference, or zero when no application is selected.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_get_app_info")]
		public static extern IntPtr GetAppInfo(IntPtr self);

		/// <summary>
		/// The returned copy is owned by the caller and freed with its handle.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_get_content_type")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetContentType(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_app_chooser_refresh")]
		public static extern void Refresh(IntPtr self);
	}
}
