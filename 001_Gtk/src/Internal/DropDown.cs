/*
 * Gathers the native entry points of the drop-down widget, a handle type for drop-down instances,
 * and an owned memory block sized for the drop-down class structure. The entry points pass raw
 * pointers straight through. Getters such as GetModel or GetFactory return bare pointers with no
 * wrapper, and setters take them the same way, so reference handling stays with the caller.
 * DropDownClassOwnedHandle fills its block with zeros from a managed array and returns it to
 * GLib's free when released.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkDropDown; instance methods take the native drop-down first.
	/// </summary>
	public class DropDown
	{
		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Takes over the references to model and expression (transfer full); returns a floating
		/// widget.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_down_new")]
		public static extern IntPtr New(IntPtr model, IntPtr expression);

		/// <summary>
		/// The strings go in as a null-terminated UTF-8 array handle, so the native side finds the
		/// end of the list by its trailing null entry rather than by a count.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_down_new_from_strings")]
		public static extern IntPtr NewFromStrings(GLib.Internal.Utf8StringArrayNullTerminatedHandle strings);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_enable_search")]
		public static extern bool GetEnableSearch(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_expression")]
		public static extern IntPtr GetExpression(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_factory")]
		public static extern IntPtr GetFactory(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_header_factory")]
		public static extern IntPtr GetHeaderFactory(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_list_factory")]
		public static extern IntPtr GetListFactory(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_model")]
		public static extern IntPtr GetModel(IntPtr self);

		/// <summary>
		/// The match mode is marshalled directly as the managed enum, here and in
		/// SetSearchMatchMode, so its underlying values must line up with the native ones.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_search_match_mode")]
		public static extern Gtk.StringFilterMatchMode GetSearchMatchMode(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_selected")]
		public static extern uint GetSelected(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_selected_item")]
		public static extern IntPtr GetSelectedItem(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_get_show_arrow")]
		public static extern bool GetShowArrow(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_enable_search")]
		public static extern void SetEnableSearch(IntPtr self, bool enableSearch);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_expression")]
		public static extern void SetExpression(IntPtr self, IntPtr expression);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_factory")]
		public static extern void SetFactory(IntPtr self, IntPtr factory);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_header_factory")]
		public static extern void SetHeaderFactory(IntPtr self, IntPtr factory);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_list_factory")]
		public static extern void SetListFactory(IntPtr self, IntPtr factory);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_model")]
		public static extern void SetModel(IntPtr self, IntPtr model);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_search_match_mode")]
		public static extern void SetSearchMatchMode(IntPtr self, Gtk.StringFilterMatchMode searchMatchMode);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_selected")]
		public static extern void SetSelected(IntPtr self, uint position);

		[DllImport("Gtk", EntryPoint = "gtk_drop_down_set_show_arrow")]
		public static extern void SetShowArrow(IntPtr self, bool showArrow);
	}

	/// <summary>
	/// Adds no members to WidgetHandle; its type alone marks the pointer as a drop-down.
	/// </summary>
	public class DropDownHandle : WidgetHandle
	{
		public DropDownHandle(IntPtr handle) : base(handle) { }
	}

	/// <summary>
	/// GtkDropDownClass { GtkWidgetClass parent_class; }, opaque here: GtkWidgetClass is 408 bytes
	/// on 64-bit GTK 4.8 (checked with sizeof against the headers).
	/// </summary>
	public class DropDownClassOwnedHandle : SafeHandle
	{
		/// <summary>
		/// Takes ownership of ptr. The base starts with a zero handle and ownsHandle set to true,
		/// then SetHandle stores ptr, so ReleaseHandle later frees it.
		/// </summary>
		public DropDownClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		public static DropDownClassOwnedHandle Create()
		{
			// The allocator does not clear the block, so the next line copies Size zero bytes over
			// it from a fresh managed array before the handle is returned.
			IntPtr ptr = GLib.Functions.Malloc(Size);
			Marshal.Copy(new byte[Size], 0, ptr, Size);
			return new DropDownClassOwnedHandle(ptr);
		}

		internal const int Size = 408;

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
