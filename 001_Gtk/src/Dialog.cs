#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Dialog — A window split vertically into a content area and an action area</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.DialogHandle>]
	public class Dialog : Gtk.Window, GObject.InstanceFactory
	{
		protected internal Dialog(Gtk.Internal.DialogHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Dialog.GetGType();

		/// <summary>
		/// A dialog is a toplevel window: GTK's list of toplevels holds its reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Dialog(new Gtk.Internal.DialogHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}
