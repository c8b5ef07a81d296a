#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Widget — The base class for all widgets</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.WidgetHandle>]
	public class Widget : GObject.InitiallyUnowned, GObject.InstanceFactory
	{
		#region Constructors

		protected internal Widget(Gtk.Internal.WidgetHandle handle) : base(handle)
		{
		}

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Widget(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.Widget.GetGType();

		/// <summary>
		/// Wraps a pointer with a toggle reference and leaves its existing reference alone.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Widget(new Gtk.Internal.WidgetHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		#endregion

		public bool GetVisible()
		{
			return Gtk.Internal.Widget.GetVisible(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Activates an activatable widget, a button for example; false if it is not activatable.
		/// </summary>
		public bool Activate()
		{
			return Gtk.Internal.Widget.Activate(this.Handle.DangerousGetHandle());
		}
	}
}
