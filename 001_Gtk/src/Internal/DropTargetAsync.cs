/*
 * Binds the native asynchronous drop-target functions of the Gtk library as static extern methods.
 * The target travels as a raw nint, and format sets travel through typed content-format handles.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	public class DropTargetAsync {
		[DllImport ("Gtk", EntryPoint = "gtk_drop_target_async_get_type")]
		public static extern unsafe nuint GetGType ();

#region Customized extensions
		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_get_actions")]
		public static unsafe extern Gdk.DragAction GetActions(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_get_formats")]
		public static unsafe extern Gdk.Internal.ContentFormatsUnownedHandle GetFormats(nint self);

		/// <summary>
		/// Takes the drop pointer separately from the target, because the rejection applies to that
		/// one drop rather than to the target as a whole.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_reject_drop")]
		public static unsafe extern void RejectDrop(nint self, nint drop);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_set_actions")]
		public static unsafe extern void SetActions(nint self, Gdk.DragAction actions);

		/// <summary>
		/// Unlike GetFormats and New, which use the unowned handle type, this takes the
		/// ContentFormatsHandle type.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_set_formats")]
		public static unsafe extern void SetFormats(nint self, Gdk.Internal.ContentFormatsHandle formats);

		[DllImport("Gtk", EntryPoint = "gtk_drop_target_async_new")]
		public static unsafe extern nint New(Gdk.Internal.ContentFormatsUnownedHandle formats, Gdk.DragAction actions);
#endregion
	}
}
