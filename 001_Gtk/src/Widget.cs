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

		public bool Activate()
		{
			return Gtk.Internal.Widget.Activate(this.Handle.DangerousGetHandle());
		}

		public Gtk.Widget? GetFirstChild()
		{
			var result = Gtk.Internal.Widget.GetFirstChild(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}

		public Gtk.Widget? GetNextSibling()
		{
			var result = Gtk.Internal.Widget.GetNextSibling(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}

		public Gtk.Widget? GetParent()
		{
			var result = Gtk.Internal.Widget.GetParent(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}

		public void SetParent(Gtk.Widget parent)
		{
			Gtk.Internal.Widget.SetParent(this.Handle.DangerousGetHandle(), parent.Handle.DangerousGetHandle());
		}

		public void Unparent()
		{
			Gtk.Internal.Widget.Unparent(this.Handle.DangerousGetHandle());
		}

		public Gtk.LayoutManager? GetLayoutManager()
		{
			var result = Gtk.Internal.Widget.GetLayoutManager(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.LayoutManager>(result, false);
		}

		/// <summary>
		/// The widget takes over a reference to the manager; the wrapper keeps its own.
		/// </summary>
		public void SetLayoutManager(Gtk.LayoutManager? layoutManager)
		{
			var ptr = layoutManager is null ? System.IntPtr.Zero : GObject.Internal.Object.Ref(layoutManager.Handle.DangerousGetHandle());
			Gtk.Internal.Widget.SetLayoutManager(this.Handle.DangerousGetHandle(), ptr);
		}

		public bool GetMapped()
		{
			return Gtk.Internal.Widget.GetMapped(this.Handle.DangerousGetHandle());
		}

		public void SetSizeRequest(int width, int height)
		{
			Gtk.Internal.Widget.SetSizeRequest(this.Handle.DangerousGetHandle(), width, height);
		}
	}
}
