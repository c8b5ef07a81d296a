#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Dialog — A window split vertically into a content area and an action area</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.DialogHandle>]
	public class Dialog : Gtk.Window
	{
		protected internal Dialog(Gtk.Internal.DialogHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Dialog.GetGType();
	}
}
