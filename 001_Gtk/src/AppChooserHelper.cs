/*
 * Wraps a native widget that is known through the AppChooser interface. Each method passes the raw
 * pointer from Handle to the matching Gtk.Internal.AppChooser function and converts the result to
 * a managed value.
 */
using System;

namespace Gtk {
	public sealed class AppChooserHelper : Gtk.Widget, Gtk.AppChooser, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, GObject.InstanceFactory {
		public AppChooserHelper (Gtk.Internal.WidgetHandle handle) : base (handle) { }
		
		/// <summary>
		/// Lets the wrapping layer build this class from a bare pointer, passing on whether the new
		/// handle owns a reference.
		/// </summary>
		static object GObject.InstanceFactory.Create (IntPtr handle, bool ownsHandle)
		{
			return new AppChooserHelper (new Gtk.Internal.WidgetHandle (handle, ownsHandle));
		}
		
		public static new GObject.Type GetGType () { return Gtk.Internal.AppChooser.GetGType (); }

		public new Gio.AppInfo? GetAppInfo() {
			// The true flag gives the wrapper the returned reference.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.AppInfoHelper>(Gtk.Internal.AppChooser.GetAppInfo(Handle.DangerousGetHandle()), true);
		}

		public new string GetContentType() {
			return Gtk.Internal.AppChooser.GetContentType(Handle.DangerousGetHandle()).ConvertToString();
		}

		public new void Refresh() {
			Gtk.Internal.AppChooser.Refresh(Handle.DangerousGetHandle());
		}

		public string ContentType {
			get {
				return Gtk.AppChooser.ContentTypePropertyDefinition.Get (this);
			}
		}

	}
}
