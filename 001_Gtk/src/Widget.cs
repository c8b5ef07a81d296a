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
		/// The widget takes a reference of its own on the controller.
		/// </summary>
		public void AddController(Gtk.EventController controller)
		{
			Gtk.Internal.Widget.AddController(this.Handle.DangerousGetHandle(), GObject.Internal.Object.Ref(controller.Handle.DangerousGetHandle()));
		}

		/// <summary>
		/// Makes the group's actions reachable under "name." from this widget and its children;
		/// a null group removes the prefix.
		/// </summary>
		public void InsertActionGroup(string name, Gio.ActionGroup? group)
		{
			using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
			Gtk.Internal.Widget.InsertActionGroup(this.Handle.DangerousGetHandle(), nameOwnedHandle, group is null ? System.IntPtr.Zero : ((GObject.Object) group).Handle.DangerousGetHandle());
		}
	}
}
