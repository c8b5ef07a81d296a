/*
 * Wraps the GTK event controller that dispatches shortcuts. New and InstanceFactory.Create both
 * build the wrapper through CreateIntern, and New marks the fresh native object as owned.
 * AddShortcut hands the native controller an extra reference to the shortcut, so the managed
 * Shortcut keeps the reference it already holds.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ShortcutController — Event controller for shortcuts</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ShortcutControllerHandle>]
	public class ShortcutController : Gtk.EventController, GObject.GTypeProvider, GObject.InstanceFactory
	{
		public ShortcutController(Gtk.Internal.ShortcutControllerHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.ShortcutController.GetGType();

		/// <summary>
		/// Passes ownsHandle through unchanged to the handle that CreateIntern builds.
		/// </summary>
		static object GObject.InstanceFactory.Create(System.IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static Gtk.ShortcutController CreateIntern(System.IntPtr handle, bool ownsHandle)
		{
			return new Gtk.ShortcutController(new Gtk.Internal.ShortcutControllerHandle(handle, ownsHandle));
		}

		public static Gtk.ShortcutController New()
		{
			// gtk_shortcut_controller_new returns a reference owned by the caller, so the handle
			// is created as owning.
			return CreateIntern(Gtk.Internal.ShortcutController.New(), true);
		}

		/// <summary>
		/// The controller takes a reference of its own on the shortcut.
		/// </summary>
		public void AddShortcut(Gtk.Shortcut shortcut)
		{
			// gtk_shortcut_controller_add_shortcut consumes the reference it receives; the Ref
			// supplies that reference so the Shortcut's own handle stays valid.
			Gtk.Internal.ShortcutController.AddShortcut(this.Handle.DangerousGetHandle(), GObject.Internal.Object.Ref(shortcut.Handle.DangerousGetHandle()));
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Only the ownership flag is added here; release goes through the event controller handle
	/// base.
	/// </summary>
	public class ShortcutControllerHandle : EventControllerHandle
	{
		public ShortcutControllerHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class ShortcutController
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_controller_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_shortcut_controller_new")]
		public static extern nint New();

		[DllImport("Gtk", EntryPoint = "gtk_shortcut_controller_add_shortcut")]
		public static extern void AddShortcut(nint self, nint shortcut);
	}
}
