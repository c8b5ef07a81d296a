/*
 * Declares the native calls of GtkScrolledWindow and the handle type for a scrolled-window
 * instance. Each call takes the widget as a bare nint rather than a SafeHandle, so the caller must
 * keep the widget alive for the length of the call. Pointers returned by the getters are plain
 * addresses that no handle owns here. ScrolledWindowHandle.For builds a new instance of a
 * registered type through the generic GObject property constructor and hands it to the widget
 * handle base as an owned reference.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkScrolledWindow.
	/// </summary>
	public class ScrolledWindow
	{
		/// <summary>
		/// The GType identifies the scrolled-window class to the GObject type system; nuint matches
		/// GType's pointer size.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns only the raw address of the new widget; nothing here wraps it, so taking over
		/// its reference is up to the caller.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_new")]
		public static extern nint New();

		/// <summary>
		/// May return zero when no child is set; the address comes back without a reference added
		/// on the managed side.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_child")]
		public static extern nint GetChild(nint scrolledWindow);

		/// <summary>
		/// Returns the adjustment that drives the horizontal scroll position, as a raw pointer;
		/// GetVadjustment is its vertical counterpart.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_hadjustment")]
		public static extern nint GetHadjustment(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_has_frame")]
		public static extern bool GetHasFrame(nint scrolledWindow);

		/// <summary>
		/// Returns the horizontal scrollbar widget as a raw pointer, not wrapped or referenced
		/// here.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_hscrollbar")]
		public static extern nint GetHscrollbar(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_kinetic_scrolling")]
		public static extern bool GetKineticScrolling(nint scrolledWindow);

		/// <summary>
		/// Content size limits are plain ints, read and written through the matching Get and Set
		/// pairs below.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_max_content_height")]
		public static extern int GetMaxContentHeight(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_max_content_width")]
		public static extern int GetMaxContentWidth(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_min_content_height")]
		public static extern int GetMinContentHeight(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_min_content_width")]
		public static extern int GetMinContentWidth(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_overlay_scrolling")]
		public static extern bool GetOverlayScrolling(nint scrolledWindow);

		/// <summary>
		/// CornerType travels as its underlying integer, so the managed enum values must match the
		/// native ones.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_placement")]
		public static extern Gtk.CornerType GetPlacement(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_propagate_natural_height")]
		public static extern bool GetPropagateNaturalHeight(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_propagate_natural_width")]
		public static extern bool GetPropagateNaturalWidth(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_vadjustment")]
		public static extern nint GetVadjustment(nint scrolledWindow);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_get_vscrollbar")]
		public static extern nint GetVscrollbar(nint scrolledWindow);

		/// <summary>
		/// The child goes in as a raw pointer; the widget must already exist when this is called.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_child")]
		public static extern void SetChild(nint scrolledWindow, nint child);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_hadjustment")]
		public static extern void SetHadjustment(nint scrolledWindow, nint hadjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_has_frame")]
		public static extern void SetHasFrame(nint scrolledWindow, bool hasFrame);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_kinetic_scrolling")]
		public static extern void SetKineticScrolling(nint scrolledWindow, bool kineticScrolling);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_max_content_height")]
		public static extern void SetMaxContentHeight(nint scrolledWindow, int height);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_max_content_width")]
		public static extern void SetMaxContentWidth(nint scrolledWindow, int width);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_min_content_height")]
		public static extern void SetMinContentHeight(nint scrolledWindow, int height);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_min_content_width")]
		public static extern void SetMinContentWidth(nint scrolledWindow, int width);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_overlay_scrolling")]
		public static extern void SetOverlayScrolling(nint scrolledWindow, bool overlayScrolling);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_placement")]
		public static extern void SetPlacement(nint scrolledWindow, Gtk.CornerType windowPlacement);

		/// <summary>
		/// Sets both axes in one call, horizontal policy first and vertical second; swapping the
		/// arguments applies each policy to the wrong scrollbar.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_policy")]
		public static extern void SetPolicy(nint scrolledWindow, Gtk.PolicyType hscrollbarPolicy, Gtk.PolicyType vscrollbarPolicy);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_propagate_natural_height")]
		public static extern void SetPropagateNaturalHeight(nint scrolledWindow, bool propagate);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_propagate_natural_width")]
		public static extern void SetPropagateNaturalWidth(nint scrolledWindow, bool propagate);

		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_set_vadjustment")]
		public static extern void SetVadjustment(nint scrolledWindow, nint vadjustment);

		/// <summary>
		/// Drops the placement set by SetPlacement so the widget falls back to its default corner.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scrolled_window_unset_placement")]
		public static extern void UnsetPlacement(nint scrolledWindow);
	}

	/// <summary>
	/// Widget handle for scrolled windows; both constructors forward the pointer and ownership flag
	/// unchanged to WidgetHandle.
	/// </summary>
	public class ScrolledWindowHandle : WidgetHandle
	{
		public ScrolledWindowHandle(IntPtr handle) : base(handle) {}
		public ScrolledWindowHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the wrapper takes over
		/// its reference (sinking a floating one).
		/// </summary>
		public static ScrolledWindowHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			// T.GetGType is a static member of the GTypeProvider constraint, so T picks the type
			// to build, which may be a subclass; true tells the base that this handle owns the
			// returned reference.
			return new ScrolledWindowHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}
	}
}
