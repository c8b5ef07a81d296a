#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.DropTarget — Event controller to receive DND drops</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.DropTargetHandle>]
	public class DropTarget : Gtk.EventController, GObject.GTypeProvider, GObject.InstanceFactory
	{
		public DropTarget(Gtk.Internal.DropTargetHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.DropTarget.GetGType();

		static object GObject.InstanceFactory.Create(System.IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static Gtk.DropTarget CreateIntern(System.IntPtr handle, bool ownsHandle)
		{
			return new Gtk.DropTarget(new Gtk.Internal.DropTargetHandle(handle, ownsHandle));
		}

		/// <summary>
		/// A drop target that accepts values of type for the given actions.
		/// </summary>
		public static Gtk.DropTarget New(GObject.Type type, Gdk.DragAction actions)
		{
			var result = Gtk.Internal.DropTarget.New(type, actions);
			return CreateIntern(result, true);
		}

		public static readonly GObject.ReturningSignal<Gtk.DropTarget, DropSignalArgs, bool> DropSignal = new GObject.ReturningSignal<Gtk.DropTarget, DropSignalArgs, bool>("drop", "OnDrop");

		/// <summary>
		/// Handlers return whether they accepted the dropped value.
		/// </summary>
		public event GObject.ReturningSignalHandler<Gtk.DropTarget, DropSignalArgs, bool>? OnDrop { add => DropSignal.Connect(this, value!); remove => DropSignal.Disconnect(this, value!); }

		public sealed class DropSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// The dropped value, which the emission owns.
			/// </summary>
			public GObject.Value Value
			{
				get => new GObject.Value(new GObject.Internal.ValueUnownedHandle(Extract<System.IntPtr>(Args[1])));
			}
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class DropTargetHandle : EventControllerHandle
	{
		public DropTargetHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public abstract class DropTargetClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected DropTargetClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}
}
