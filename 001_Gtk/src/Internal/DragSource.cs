/*
 * Provides interop for the native drag-source gesture. A handle type covers instances built from a
 * type id and construct properties, and a SafeHandle type holds the class-structure pointer. The
 * remaining functions are P/Invoke entry points that take bare pointers, with the action set
 * passed as Gdk.DragAction flags.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class DragSourceHandle : GestureSingleHandle {
		public DragSourceHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle owns its reference.
		/// </summary>
		public static DragSourceHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			// T.GetGType supplies the native type id; passing true makes disposal release the
			// reference that NewWithProperties returned.
			return new DragSourceHandle (GObject.Internal.Object.NewWithProperties (T.GetGType (), constructArguments), true);
		}
	}

	public abstract class DragSourceClassHandle : SafeHandle {
		/// <summary>
		/// A zero pointer counts as invalid, so SafeHandle skips release for an unset handle.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected DragSourceClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}

	public class DragSourceClassOwnedHandle : DragSourceClassHandle {
		/// <summary>
		/// This constructor leaves the pointer zero, which counts as invalid, until SetHandle is
		/// called.
		/// </summary>
		internal DragSourceClassOwnedHandle () : base (true) {}
		public DragSourceClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);
		protected override bool ReleaseHandle () => throw new NotSupportedException ("Can't free this handle");
	}

	public class DragSource {
		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_get_type")]
		public static extern nuint GetGType ();

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_new")]
		public static extern nint New ();

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_drag_cancel")]
		public static extern void DragCancel (nint source);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_get_actions")]
		public static extern Gdk.DragAction GetActions (nint source);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_get_content")]
		public static extern nint GetContent (nint source);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_get_drag")]
		public static extern nint GetDrag (nint source);

		/// <summary>
		/// The Gdk.DragAction flags are passed directly and marshalled as the enum's underlying
		/// integer.
		/// </summary>
		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_set_actions")]
		public static extern void SetActions (nint source, Gdk.DragAction actions);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_set_content")]
		public static extern void SetContent (nint source, nint content);

		/// <summary>
		/// hotX and hotY place the hotspot within the paintable.
		/// </summary>
		[DllImport ("Gtk", EntryPoint = "gtk_drag_source_set_icon")]
		public static extern void SetIcon (nint source, nint paintable, int hotX, int hotY);
	}
}
