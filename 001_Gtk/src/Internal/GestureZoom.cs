/*
 * Wraps native zoom gesture pointers in SafeHandle types and declares the P/Invoke entry points
 * into the Gtk library that create a zoom gesture, look up its type and read its scale change.
 * For<T> asks GObject for a new instance of T's type with the given construct arguments and wraps
 * it in a handle that owns the reference. The class handle types hold only a pointer and treat
 * zero as invalid.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Unlike the swipe handle, this derives directly from GestureHandle rather than from
	/// GestureSingleHandle.
	/// </summary>
	public class GestureZoomHandle : GestureHandle {
		public GestureZoomHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle owns its reference.
		/// </summary>
		public static GestureZoomHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new GestureZoomHandle (GObject.Internal.Object.NewWithProperties (T.GetGType (), constructArguments), true);
		}
	}

	public abstract class GestureZoomClassHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected GestureZoomClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}

	public class GestureZoomClassOwnedHandle : GestureZoomClassHandle {
		internal GestureZoomClassOwnedHandle () : base (true) {}
		/// <summary>
		/// SetHandle stores the given pointer after the base constructor has started the handle at
		/// zero.
		/// </summary>
		public GestureZoomClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		protected override bool ReleaseHandle () => throw new NotSupportedException ("Can't free this handle");
	}

	public class GestureZoom {
		[DllImport ("Gtk", EntryPoint = "gtk_gesture_zoom_get_type")]
		public static extern nuint GetGType ();

		[DllImport ("Gtk", EntryPoint = "gtk_gesture_zoom_new")]
		public static extern nint New ();

		/// <summary>
		/// The scale delta comes back as the return value, so there is no separate success flag to
		/// check as there is for swipe velocity.
		/// </summary>
		[DllImport ("Gtk", EntryPoint = "gtk_gesture_zoom_get_scale_delta")]
		public static extern double GetScaleDelta (nint gesture);
	}
}
