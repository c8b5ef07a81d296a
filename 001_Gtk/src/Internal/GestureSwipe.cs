/*
 * Wraps native swipe gesture pointers in SafeHandle types and declares the P/Invoke entry points
 * into the Gtk library that create a swipe gesture, look up its type and read its velocity.
 * Instance handles come either from an existing pointer or from For<T>, which builds a new object
 * of T's type and marks the handle as owning it. The extern functions work on raw nint pointers
 * rather than on these handles.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class GestureSwipeHandle : GestureSingleHandle {
		public GestureSwipeHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle owns its reference.
		/// </summary>
		public static GestureSwipeHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new GestureSwipeHandle (GObject.Internal.Object.NewWithProperties (T.GetGType (), constructArguments), true);
		}
	}

	public abstract class GestureSwipeClassHandle : SafeHandle {
		/// <summary>
		/// A zero pointer counts as invalid, so a class handle made with the parameterless
		/// constructor stays invalid until SetHandle gives it a pointer.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected GestureSwipeClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}

	public class GestureSwipeClassOwnedHandle : GestureSwipeClassHandle {
		internal GestureSwipeClassOwnedHandle () : base (true) {}
		public GestureSwipeClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		protected override bool ReleaseHandle () => throw new NotSupportedException ("Can't free this handle");
	}

	public class GestureSwipe {
		[DllImport ("Gtk", EntryPoint = "gtk_gesture_swipe_get_type")]
		public static extern nuint GetGType ();

		[DllImport ("Gtk", EntryPoint = "gtk_gesture_swipe_new")]
		public static extern nint New ();

		/// <summary>
		/// Both velocity components come back through out parameters, and the bool result comes
		/// straight from the native call.
		/// </summary>
		[DllImport ("Gtk", EntryPoint = "gtk_gesture_swipe_get_velocity")]
		public static extern bool GetVelocity (nint gesture, out double velocityX, out double velocityY);
	}
}
