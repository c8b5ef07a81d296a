#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkShortcutManager</c> is the interface of widgets that manage their shortcut
	/// controllers.
	/// </summary>
	public interface ShortcutManager : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.ShortcutManager.GetGType();
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class ShortcutManager
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_manager_get_type")]
		public static extern nuint GetGType();
	}
}
