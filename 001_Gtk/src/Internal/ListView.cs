namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkListView; instance methods take the native list view first.
	/// </summary>
	public class ListView
	{
		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Takes over the references to model and factory (transfer full); returns a floating widget.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_list_view_new")]
		public static extern nint New(nint model, nint factory);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_enable_rubberband")]
		public static extern bool GetEnableRubberband(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_factory")]
		public static extern nint GetFactory(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_header_factory")]
		public static extern nint GetHeaderFactory(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_model")]
		public static extern nint GetModel(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_show_separators")]
		public static extern bool GetShowSeparators(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_single_click_activate")]
		public static extern bool GetSingleClickActivate(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_get_tab_behavior")]
		public static extern Gtk.ListTabBehavior GetTabBehavior(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_scroll_to")]
		public static extern void ScrollTo(nint self, uint pos, Gtk.ListScrollFlags flags, Gtk.Internal.ScrollInfoHandle scroll);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_enable_rubberband")]
		public static extern void SetEnableRubberband(nint self, bool enableRubberband);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_factory")]
		public static extern void SetFactory(nint self, nint factory);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_header_factory")]
		public static extern void SetHeaderFactory(nint self, nint factory);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_model")]
		public static extern void SetModel(nint self, nint model);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_show_separators")]
		public static extern void SetShowSeparators(nint self, bool showSeparators);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_single_click_activate")]
		public static extern void SetSingleClickActivate(nint self, bool singleClickActivate);

		[DllImport("Gtk", EntryPoint = "gtk_list_view_set_tab_behavior")]
		public static extern void SetTabBehavior(nint self, Gtk.ListTabBehavior tabBehavior);
	}

	public class ListViewHandle : ListBaseHandle
	{
		public ListViewHandle(IntPtr handle) : base(handle) { }
		public ListViewHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) { }

		/// <summary>
		/// A new native instance of T's type with the given properties (older generator style). The
		/// new widget is floating: it is sunk here, and the wrapper takes over that reference.
		/// </summary>
		public static ListViewHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : Gtk.ListView
		{
			var ptr = GObject.Internal.Object.NewWithProperties(GObject.Internal.TypeDictionary.GetGType(typeof(T)), constructArguments);
			GObject.Internal.Object.RefSink(ptr);
			return new ListViewHandle(ptr, true);
		}
	}

	/// <summary>
	/// Owns a copy of a GtkListViewClass structure (opaque here), freed with g_free.
	/// </summary>
	public class ListViewClassOwnedHandle : SafeHandle
	{
		public ListViewClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
