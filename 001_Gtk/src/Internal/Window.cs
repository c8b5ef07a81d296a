/*
 * Declares raw P/Invoke entry points into the native GTK library for windows, with every window
 * passed as a bare nint that no wrapper tracks or references. String arguments travel through
 * UTF-8 string handles whose type says whether null is allowed, and returned strings come back in
 * unowned handles, so the window keeps them and the caller frees nothing. Other results are plain
 * pointers, bools, ints or enums, with zero standing for no object. A few calls at the top take no
 * window and act on process-wide defaults.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Holds only static extern methods and no state; a call works on whatever native pointer the
	/// caller hands in.
	/// </summary>
	public class Window
	{
		///<summary>Get the <see cref="GLib.GType"/> registered with GObject for this class.</summary>
		/// <returns>The <see cref="GLib.GType" /></returns>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_type")]
	public static extern nuint GetGType();

	/// <summary>
	/// Reads the process-wide default icon name; the unowned, nullable handle means the string
	/// stays with GTK and may be absent.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_default_icon_name")]
	public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetDefaultIconName();

	/// <summary>
	/// Returns the native list of toplevel windows as a bare pointer, with no reference taken on
	/// this side.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_toplevels")]
	public static extern nint GetToplevels();

	/// <summary>
	/// Like every bool here, the argument is marshalled by default as a 4-byte value, matching the
	/// size of the native gboolean.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_auto_startup_notification")]
		public static extern void SetAutoStartupNotification(
			bool setting);

	/// <summary>
	/// Takes the non-nullable string handle type, whereas SetIconName and SetTitle take the
	/// nullable one.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_default_icon_name")]
		public static extern void SetDefaultIconName(
			GLib.Internal.NonNullableUtf8StringHandle name);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_interactive_debugging")]
		public static extern void SetInteractiveDebugging(
			bool enable);

	/// <summary>
	/// Requests a close as if the user had asked for it, which the window may handle; Destroy below
	/// removes it outright.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_close")]
		public static extern void Close(
			nint window);

	/// <summary>
	/// Destroys the native window; nothing on this side records that, so copies of the same nint
	/// still hold the old value.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_destroy")]
		public static extern void Destroy(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_fullscreen")]
		public static extern void Fullscreen(
			nint window);

		///<param name="monitor">
		///A <see cref="Gdk.Monitor.Handle"/>
		///</param>
	[DllImport("Gtk", EntryPoint = "gtk_window_fullscreen_on_monitor")]
		public static extern void FullscreenOnMonitor(
			nint window, nint monitor);

	/// <summary>
	/// Yields zero when the window belongs to no application.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_application")]
		public static extern nint GetApplication(
			nint window);

	/// <summary>
	/// Yields zero when the window has no child.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_child")]
		public static extern nint GetChild(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_decorated")]
		public static extern bool GetDecorated(
			nint window);

	/// <summary>
	/// Both out values are written by native code; a dimension that has not been set comes back as
	/// 0.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_default_size")]
		public static extern void GetDefaultSize(
			nint window, out int width, out int height);

	/// <summary>
	/// Yields zero when no default widget is set; the pointer is borrowed, not referenced.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_default_widget")]
		public static extern nint GetDefaultWidget(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_deletable")]
		public static extern bool GetDeletable(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_destroy_with_parent")]
		public static extern bool GetDestroyWithParent(
			nint window);

	/// <summary>
	/// Returns the focused widget inside this window, or zero when none has focus.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_focus")]
		public static extern nint GetFocus(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_focus_visible")]
		public static extern bool GetFocusVisible(
			nint window);

	/// <summary>
	/// If the loaded native library lacks this symbol, the runtime throws
	/// EntryPointNotFoundException on the first call rather than at load time.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_gravity")]
		[Version("4.20")]
		public static extern WindowGravity GetGravity(
			nint window);

		///<returns>
		///A <see cref="Gtk.WindowGroup.Handle"/>
		///</returns>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_group")]
		public static extern nint GetGroup(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_handle_menubar_accel")]
		[Version("4.2")]
		public static extern bool GetHandleMenubarAccel(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_hide_on_close")]
		public static extern bool GetHideOnClose(
			nint window);

	/// <summary>
	/// Unowned and nullable: the window keeps the string, and null comes back when no icon name is
	/// set.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_icon_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetIconName(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_mnemonics_visible")]
		public static extern bool GetMnemonicsVisible(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_modal")]
		public static extern bool GetModal(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_get_resizable")]
		public static extern bool GetResizable(
			nint window);

	/// <summary>
	/// The title stays owned by the window; the handle only reads it and null means no title.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_title")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTitle(
			nint window);

	/// <summary>
	/// Zero when no custom titlebar widget has been set.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_titlebar")]
		public static extern nint GetTitlebar(
			nint window);

	/// <summary>
	/// Zero when the window has no transient parent.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_get_transient_for")]
		public static extern nint GetTransientFor(
			nint window);

	/// <summary>
	/// Reports whether the window has an explicit group, as opposed to GetGroup, which returns a
	/// group either way.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_has_group")]
		public static extern bool HasGroup(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_is_active")]
		public static extern bool IsActive(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_is_fullscreen")]
		public static extern bool IsFullscreen(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_is_maximized")]
		public static extern bool IsMaximized(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_is_suspended")]
		[Version("4.12")]
		public static extern bool IsSuspended(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_maximize")]
		public static extern void Maximize(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_minimize")]
		public static extern void Minimize(
			nint window);

	/// <summary>
	/// PresentWithTime below does the same but also passes the timestamp of the triggering event.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_present")]
		public static extern void Present(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_present_with_time")]
		public static extern void PresentWithTime(
			nint window, uint timestamp);

	/// <summary>
	/// Passing zero as application detaches the window from any application.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_application")]
		public static extern void SetApplication(
			nint window, nint application);

	/// <summary>
	/// Passing zero as child removes the current child.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_child")]
		public static extern void SetChild(
			nint window, nint child);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_decorated")]
		public static extern void SetDecorated(
			nint window, bool setting);

	/// <summary>
	/// Example: SetDefaultSize(w, 800, -1) sets only the width; the unset height then reads back as
	/// 0 from GetDefaultSize.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_default_size")]
		public static extern void SetDefaultSize(
			nint window, int width, int height);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_default_widget")]
		public static extern void SetDefaultWidget(
			nint window, nint defaultWidget);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_deletable")]
		public static extern void SetDeletable(
			nint window, bool setting);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_destroy_with_parent")]
		public static extern void SetDestroyWithParent(
			nint window, bool setting);

		///<param name="display">
		///A <see cref="Gdk.Display.Handle"/>
		///</param>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_display")]
		public static extern void SetDisplay(
			nint window, nint display);

	/// <summary>
	/// Passing zero as focus clears the focused widget.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_focus")]
		public static extern void SetFocus(
			nint window, nint focus);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_focus_visible")]
		public static extern void SetFocusVisible(
			nint window, bool setting);

	/// <summary>
	/// The WindowGravity value crosses as its underlying integer; the same missing-symbol behaviour
	/// as GetGravity applies.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_gravity")]
		[Version("4.20")]
		public static extern void SetGravity(
			nint window, WindowGravity gravity);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_handle_menubar_accel")]
		[Version("4.2")]
	public static extern void SetHandleMenubarAccel(
			nint window, bool handleMenubarAccel);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_hide_on_close")]
		public static extern void SetHideOnClose(
			nint window, bool setting);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_icon_name")]
		public static extern void SetIconName(
			nint window, GLib.Internal.NullableUtf8StringHandle name);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_mnemonics_visible")]
		public static extern void SetMnemonicsVisible(
			nint window, bool setting);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_modal")]
		public static extern void SetModal(
			nint window, bool modal);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_resizable")]
		public static extern void SetResizable(
			nint window, bool resizable);

	/// <summary>
	/// Non-nullable handle: a startup id must be supplied.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_startup_id")]
		public static extern void SetStartupId(
			nint window, GLib.Internal.NonNullableUtf8StringHandle startupId);

	/// <summary>
	/// The nullable handle lets a null title through.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_title")]
		public static extern void SetTitle(
			nint window, GLib.Internal.NullableUtf8StringHandle title);

	[DllImport("Gtk", EntryPoint = "gtk_window_set_titlebar")]
		public static extern void SetTitlebar(
			nint window, nint titlebar);

	/// <summary>
	/// Passing zero as parent removes the transient relation.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_set_transient_for")]
		public static extern void SetTransientFor(
			nint window, nint parent);

	[DllImport("Gtk", EntryPoint = "gtk_window_unfullscreen")]
		public static extern void Unfullscreen(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_unmaximize")]
		public static extern void Unmaximize(
			nint window);

	[DllImport("Gtk", EntryPoint = "gtk_window_unminimize")]
		public static extern void Unminimize(
			nint window);

	/// <summary>
	/// Returns the new window as a bare pointer; no managed object is created or attached here.
	/// </summary>
	[DllImport("Gtk", EntryPoint = "gtk_window_new")]
		public static extern nint New();

	}
}
