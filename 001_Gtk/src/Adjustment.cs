#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Adjustment — A model for a numeric value</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.AdjustmentHandle>]
	public class Adjustment : GObject.InitiallyUnowned, GObject.InstanceFactory
	{
		protected internal Adjustment(Gtk.Internal.AdjustmentHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Adjustment.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Adjustment(new Gtk.Internal.AdjustmentHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Adjustment
	{
		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_type")]
		public static extern nuint GetGType();
	}

	public class AdjustmentHandle : GObject.Internal.ObjectHandle
	{
		public AdjustmentHandle(IntPtr handle) : base(handle) { }
	}
}
