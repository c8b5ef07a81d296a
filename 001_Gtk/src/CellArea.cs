#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.CellArea — lays out the cell renderers of a CellLayout</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CellAreaHandle>]
	public class CellArea : GObject.InitiallyUnowned, GObject.InstanceFactory
	{
		protected internal CellArea(Gtk.Internal.CellAreaHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.CellArea.GetGType();

		/// <summary>
		/// Wraps a pointer with a toggle reference and leaves its existing reference alone.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.CellArea(new Gtk.Internal.CellAreaHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class CellAreaHandle : GObject.Internal.ObjectHandle
	{
		public CellAreaHandle(System.IntPtr handle) : base(handle) {}
	}

	public class CellArea
	{
		[DllImport("Gtk", EntryPoint = "gtk_cell_area_get_type")]
		public static extern nuint GetGType();
	}
}
