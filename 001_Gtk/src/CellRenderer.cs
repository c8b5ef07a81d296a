#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.CellRenderer — the base of the objects that draw a cell of a model's row</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CellRendererHandle>]
	public abstract class CellRenderer : GObject.InitiallyUnowned
	{
		protected internal CellRenderer(Gtk.Internal.CellRendererHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.CellRenderer.GetGType();
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class CellRendererHandle : GObject.Internal.ObjectHandle
	{
		public CellRendererHandle(System.IntPtr handle) : base(handle) {}
	}

	public class CellRenderer
	{
		[DllImport("Gtk", EntryPoint = "gtk_cell_renderer_get_type")]
		public static extern nuint GetGType();
	}
}
