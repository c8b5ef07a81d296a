namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkPopoverMenu.
	/// </summary>
	public class PopoverMenu
	{
		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_new_from_model")]
		public static extern nint NewFromModel(nint model);

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_new_from_model_full")]
		public static extern nint NewFromModelFull(nint model, Gtk.PopoverMenuFlags flags);

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_add_child")]
		public static extern bool AddChild(nint popover, nint child, GLib.Internal.NonNullableUtf8StringHandle id);

		/// <summary>
		/// Requires GTK 4.14 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_get_flags")]
		public static extern Gtk.PopoverMenuFlags GetFlags(nint popover);

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_get_menu_model")]
		public static extern nint GetMenuModel(nint popover);

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_remove_child")]
		public static extern bool RemoveChild(nint popover, nint child);

		/// <summary>
		/// Requires GTK 4.14 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_set_flags")]
		public static extern void SetFlags(nint popover, Gtk.PopoverMenuFlags flags);

		[DllImport("Gtk", EntryPoint = "gtk_popover_menu_set_menu_model")]
		public static extern void SetMenuModel(nint popover, nint model);
	}

	public class PopoverMenuHandle : PopoverHandle
	{
		public PopoverMenuHandle(IntPtr handle) : base(handle) {}
		public PopoverMenuHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the wrapper takes over
		/// its reference (sinking a floating one).
		/// </summary>
		public static new PopoverMenuHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new PopoverMenuHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}
	}
}
