/*
 * Exposes the GTK 4.12 section model interface: its GType, the arguments of its sections-changed
 * signal, and native entry points for reading a section and announcing changed sections.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.SectionModel — GTK 4.12's interface of list models with sections</para>
	/// </summary>
	public interface SectionModel : Gio.ListModel, GObject.GTypeProvider
	{
		[Version("4.12")]
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.SectionModel.GetGType();

		/// <summary>
		/// sections-changed (position, n-items).
		/// </summary>
		public sealed class SectionsChangedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Args[0] holds the emitting instance, so the signal's first parameter, position, is
			/// at index 1 and n-items at index 2.
			/// </summary>
			public uint Position => Extract<uint>(Args[1]);

			public uint NItems => Extract<uint>(Args[2]);
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class SectionModel
	{
		[DllImport("Gtk", EntryPoint = "gtk_section_model_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_section_model_get_section")]
		public static extern void GetSection(nint self, uint position, out uint outStart, out uint outEnd);

		[DllImport("Gtk", EntryPoint = "gtk_section_model_sections_changed")]
		public static extern void SectionsChanged(nint self, uint position, uint nItems);
	}
}
