#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.AccessibleRange — An accessible object with a value in a range (GTK 4.10; its type
	/// function is missing on GTK 4.8).</para>
	/// </summary>
	public interface AccessibleRange : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.AccessibleRange.GetGType();
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class AccessibleRange
	{
		/// <summary>
		/// Requires GTK 4.10 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_accessible_range_get_type")]
		public static extern nuint GetGType();
	}
}
