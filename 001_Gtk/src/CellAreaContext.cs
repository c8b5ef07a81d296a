#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.CellAreaContext — the sizes a CellArea worked out for its rows</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CellAreaContextHandle>]
	public class CellAreaContext : GObject.Object, GObject.InstanceFactory
	{
		protected internal CellAreaContext(Gtk.Internal.CellAreaContextHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.CellAreaContext.GetGType();

		/// <summary>
		/// Wraps a pointer with a toggle reference and leaves its existing reference alone.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.CellAreaContext(new Gtk.Internal.CellAreaContextHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class CellAreaContextHandle : GObject.Internal.ObjectHandle
	{
		public CellAreaContextHandle(System.IntPtr handle) : base(handle) {}
	}

	public class CellAreaContext
	{
		[DllImport("Gtk", EntryPoint = "gtk_cell_area_context_get_type")]
		public static extern nuint GetGType();
	}
}
