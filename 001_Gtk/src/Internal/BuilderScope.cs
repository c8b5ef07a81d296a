namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of the GtkBuilderScope interface.
	/// </summary>
	public class BuilderScope
	{
		[DllImport("Gtk", EntryPoint = "gtk_builder_scope_get_type")]
		public static extern nuint GetGType();
	}
}
