/*
 * Wraps GTK's abstract gesture base, which sits between EventController and the concrete gestures.
 * It adds one query: whether the gesture is active. GestureHandle derives from
 * EventControllerHandle with the same two constructors, so handles of derived gestures can chain
 * their pointer and ownership flag upward.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Gesture — The base class for gesture recognition</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.GestureHandle>]
	public abstract class Gesture : Gtk.EventController
	{
		protected internal Gesture(Gtk.Internal.GestureHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Gesture.GetGType();

		/// <summary>
		/// Whether the gesture is recognized and running.
		/// </summary>
		public bool IsActive()
		{
			// The state is read from native code on each call; the wrapper stores none of it.
			return Gtk.Internal.Gesture.IsActive(this.Handle.DangerousGetHandle());
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The ownership flag is passed unchanged to EventControllerHandle.
	/// </summary>
	public class GestureHandle : EventControllerHandle
	{
		public GestureHandle(IntPtr handle) : base(handle) {}
		public GestureHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class Gesture
	{
		[DllImport("Gtk", EntryPoint = "gtk_gesture_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_gesture_is_active")]
		public static extern bool IsActive(nint gesture);
	}
}
