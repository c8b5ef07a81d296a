/*
 * Wraps GTK's abstract event controller type for managed code. The public class is built from an
 * EventControllerHandle and forwards its two queries, the GType and the attached widget, to the
 * P/Invoke class in Gtk.Internal. Gesture and DropTarget derive from it and pass their own handle
 * types up through the protected constructor.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.EventController — The base class for event controllers</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.EventControllerHandle>]
	public abstract class EventController : GObject.Object
	{
		protected internal EventController(Gtk.Internal.EventControllerHandle handle) : base(handle)
		{
		}

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected EventController(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.EventController.GetGType();

		/// <summary>
		/// The widget the controller is attached to, null before it is added to one.
		/// </summary>
		public Gtk.Widget? GetWidget()
		{
			// The controller's raw pointer is read from its SafeHandle and passed straight to the
			// native getter.
			var result = Gtk.Internal.EventController.GetWidget(this.Handle.DangerousGetHandle());
			// false marks the returned widget reference as borrowed, so the wrapper takes no
			// ownership of it, and a zero pointer comes back as null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The second constructor lets derived handles pass their ownership flag through to the object
	/// handle.
	/// </summary>
	public class EventControllerHandle : GObject.Internal.ObjectHandle
	{
		public EventControllerHandle(IntPtr handle) : base(handle) {}
		public EventControllerHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class EventController
	{
		[DllImport("Gtk", EntryPoint = "gtk_event_controller_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_event_controller_get_widget")]
		public static extern nint GetWidget(nint controller);
	}
}
