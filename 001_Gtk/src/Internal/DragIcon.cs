/*
 * Provides interop for the native drag-icon widget type. A SafeHandle wraps instances created from
 * a type id and construct properties. An opaque, fixed-size buffer stands in for the class
 * structure, and its owning handle allocates that buffer with the GLib allocator and frees it
 * there. The remaining functions are P/Invoke entry points that take bare pointers.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class DragIconHandle : WidgetHandle {
		public DragIconHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle owns its reference.
		/// </summary>
		public static DragIconHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			// T.GetGType supplies the native type id through a static interface member; passing
			// true makes disposal release the reference that NewWithProperties returned.
			return new DragIconHandle (GObject.Internal.Object.NewWithProperties (T.GetGType (), constructArguments), true);
		}
	}

	/// <summary>
	/// GtkDragIconClass is a GtkWidgetClass (408 bytes on a 64-bit host), kept opaque.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct DragIconClassData {
		/// <summary>
		/// The buffer holds 51 longs of 8 bytes each, 408 bytes in total, so Marshal.SizeOf reports
		/// exactly that size.
		/// </summary>
		public fixed long Data[51];
	}

	public abstract class DragIconClassHandle : SafeHandle {
		/// <summary>
		/// A zero pointer counts as invalid, so ReleaseHandle never runs for a handle that was
		/// never set.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;
		protected DragIconClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}

	public class DragIconClassOwnedHandle : DragIconClassHandle {
		internal DragIconClassOwnedHandle () : base (true) {}
		public DragIconClassOwnedHandle (IntPtr ptr) : base (true) => SetHandle (ptr);

		public static DragIconClassOwnedHandle Create ()
		{
			IntPtr tmp = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<DragIconClassData> ());
			// Writing the default value zero-fills the new block, and false is passed because no
			// earlier structure exists there to free.
			Marshal.StructureToPtr (default (DragIconClassData), tmp, false);
			return new DragIconClassOwnedHandle (tmp);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class DragIcon {
		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_get_type")]
		public static extern nuint GetGType ();

		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_get_for_drag")]
		public static extern nint GetForDrag (nint drag);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_create_widget_for_value")]
		public static extern nint CreateWidgetForValue (GObject.Internal.ValueHandle value);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_set_from_paintable")]
		public static extern void SetFromPaintable (nint drag, nint paintable, int hotX, int hotY);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_get_child")]
		public static extern nint GetChild (nint self);

		[DllImport ("Gtk", EntryPoint = "gtk_drag_icon_set_child")]
		public static extern void SetChild (nint self, nint child);
	}
}
