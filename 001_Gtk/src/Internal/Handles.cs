using System;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Typed wrappers over object handles; they add no behaviour of their own.
	/// </summary>
	public class WidgetHandle : GObject.Internal.ObjectHandle {
		public WidgetHandle (IntPtr handle) : base (handle) {}
		public WidgetHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}
	}

	public class WindowHandle : WidgetHandle {
		public WindowHandle (IntPtr handle) : base (handle) {}
		public WindowHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// The GtkWindowHandle widget's functions, which its generated wrapper calls by this name.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("Gtk", EntryPoint = "gtk_window_handle_get_type")]
		public static extern nuint GetGType ();

		[System.Runtime.InteropServices.DllImport ("Gtk", EntryPoint = "gtk_window_handle_new")]
		public static extern nint New ();

		[System.Runtime.InteropServices.DllImport ("Gtk", EntryPoint = "gtk_window_handle_get_child")]
		public static extern nint GetChild (nint self);

		[System.Runtime.InteropServices.DllImport ("Gtk", EntryPoint = "gtk_window_handle_set_child")]
		public static extern void SetChild (nint self, nint child);
	}

	public class ApplicationWindowHandle : WindowHandle {
		public ApplicationWindowHandle (IntPtr handle) : base (handle) {}
	}

	public class ApplicationHandle : GObject.Internal.ObjectHandle {
		public ApplicationHandle (IntPtr handle) : base (handle) {}
	}

	public class FileFilterHandle : GObject.Internal.ObjectHandle {
		public FileFilterHandle (IntPtr handle) : base (handle) {}
	}

	public class FileChooserNativeHandle : NativeDialogHandle {
		public FileChooserNativeHandle (IntPtr handle) : base (handle) {}
	}

	/// <summary>
	/// Base for handles to a GtkRequisition { int width; int height; }.
	/// </summary>
	public abstract class RequisitionHandle : System.Runtime.InteropServices.SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected RequisitionHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}
	}
}
