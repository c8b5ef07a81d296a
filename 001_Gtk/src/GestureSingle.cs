/*
 * Adds GTK's single-touch, single-button gesture base as an abstract Gesture subclass that
 * contributes only its GType lookup. GestureSingleHandle extends the handle chain from
 * GestureHandle, so concrete gesture handles can pass their pointer and ownership flag up to the
 * object handle.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.GestureSingle — Base class for single-touch, single-button gestures</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.GestureSingleHandle>]
	public abstract class GestureSingle : Gtk.Gesture
	{
		protected internal GestureSingle(Gtk.Internal.GestureSingleHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.GestureSingle.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class GestureSingleHandle : GestureHandle
	{
		public GestureSingleHandle(IntPtr handle) : base(handle) {}
		public GestureSingleHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class GestureSingle
	{
		[DllImport("Gtk", EntryPoint = "gtk_gesture_single_get_type")]
		public static extern nuint GetGType();
	}
}
