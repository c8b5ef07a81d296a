/*
 * Declares raw P/Invoke entry points into the native Gtk library for drop targets, each mapping
 * one exported C function by name to a static method. Instances travel as plain nint pointers, so
 * these methods keep no reference to the native object, and the caller must keep it alive across
 * each call. GetGType identifies the native type, New creates a target from a type and an action
 * set, and the getters and setters read or change that target.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	public class DropTarget {
		[DllImport ("Gtk", EntryPoint = "gtk_drop_target_get_type")]
		public static extern unsafe nuint GetGType ();

#region Customized extensions
		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_actions")]
		public static unsafe extern Gdk.DragAction GetActions(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_current_drop")]
		[Version("4.4")]
		public static unsafe extern nint GetCurrentDrop(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_drop")]
		public static unsafe extern nint GetDrop(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_formats")]
		public static unsafe extern Gdk.Internal.ContentFormatsUnownedHandle GetFormats(nint self);

		/// <summary>
		/// Returns a pointer to the type array and writes its element count to nTypes, so read at
		/// most that many nuint entries from the pointer.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_gtypes")]
		public static unsafe extern nint GetGtypes(nint self, out nuint nTypes);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_preload")]
		public static unsafe extern bool GetPreload(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_get_value")]
		public static unsafe extern GObject.Internal.ValueUnownedHandle GetValue(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_reject")]
		public static unsafe extern void Reject(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_set_actions")]
		public static unsafe extern void SetActions(nint self, Gdk.DragAction actions);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_set_gtypes")]
		public static unsafe extern void SetGtypes(nint self, nuint[] types, nuint nTypes);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_set_preload")]
		public static unsafe extern void SetPreload(nint self, bool preload);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_new")]
		public static unsafe extern nint New(GObject.Type type, Gdk.DragAction actions);
#endregion
	}
}
