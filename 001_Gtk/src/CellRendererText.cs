#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.CellRendererText — a cell renderer that shows text</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CellRendererTextHandle>]
	public class CellRendererText : Gtk.CellRenderer, GObject.InstanceFactory
	{
		protected internal CellRendererText(Gtk.Internal.CellRendererTextHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.CellRendererText.GetGType();

		/// <summary>
		/// Wraps a pointer with a toggle reference and leaves its existing reference alone.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.CellRendererText(new Gtk.Internal.CellRendererTextHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// A new renderer is floating: the toggle reference is added, the floating reference sunk
		/// and then released, so the toggle reference is the one the wrapper holds.
		/// </summary>
		public static Gtk.CellRendererText New()
		{
			var ptr = Gtk.Internal.CellRendererText.New();
			var instance = new Gtk.CellRendererText(new Gtk.Internal.CellRendererTextHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class CellRendererTextHandle : CellRendererHandle
	{
		public CellRendererTextHandle(System.IntPtr handle) : base(handle) {}
	}

	public class CellRendererText
	{
		[DllImport("Gtk", EntryPoint = "gtk_cell_renderer_text_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_cell_renderer_text_new")]
		public static extern nint New();
	}
}
