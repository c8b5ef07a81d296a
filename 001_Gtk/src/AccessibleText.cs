#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.AccessibleText — An accessible object with text content (GTK 4.14; on GTK 4.8 its
	/// functions are missing and their members throw EntryPointNotFoundException).</para>
	/// </summary>
	public interface AccessibleText : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.AccessibleText.GetGType();
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// All of these require GTK 4.14 or later.
	/// </summary>
	public class AccessibleText
	{
		[DllImport("Gtk", EntryPoint = "gtk_accessible_text_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_accessible_text_update_caret_position")]
		public static extern void UpdateCaretPosition(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_accessible_text_update_contents")]
		public static extern void UpdateContents(nint self, Gtk.AccessibleTextContentChange change, uint start, uint end);

		[DllImport("Gtk", EntryPoint = "gtk_accessible_text_update_selection_bound")]
		public static extern void UpdateSelectionBound(nint self);
	}
}
