#pragma warning disable CS1591

namespace Gtk
{

	/// <summary>
	/// <c>GtkBuildable</c> allows objects to be constructed from UI definitions
	/// and exposes the identifier they were given there.
	/// </summary>
	public interface Buildable : GObject.NativeObject
	{

		/// <inheritdoc cref="Gtk.Internal.Buildable.GetBuildableId(nint buildable)"/>
		string GetBuildableId();
		/// <summary>
		/// Lets generic code get the interface's GType without an instance.
		/// </summary>
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Buildable.GetGType();
	}
}
