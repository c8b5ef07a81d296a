/*
 * Wraps GTK shortcuts, each pairing a trigger with an action. Shortcut.New takes an extra native
 * reference on each non-null argument before calling gtk_shortcut_new, then wraps the returned
 * pointer as an owned handle through CreateIntern. InstanceFactory.Create also goes through
 * CreateIntern and passes its ownership flag through unchanged.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Shortcut — An object describing a keyboard shortcut: a trigger and an action</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ShortcutHandle>]
	public class Shortcut : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		public Shortcut(Gtk.Internal.ShortcutHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Shortcut.GetGType();

		/// <summary>
		/// Unlike a toggle-reference factory, this passes ownsHandle straight into the new handle.
		/// </summary>
		static object GObject.InstanceFactory.Create(System.IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static Gtk.Shortcut CreateIntern(System.IntPtr handle, bool ownsHandle)
		{
			return new Gtk.Shortcut(new Gtk.Internal.ShortcutHandle(handle, ownsHandle));
		}

		/// <summary>
		/// The shortcut takes a reference of its own on the trigger and the action.
		/// </summary>
		public static Gtk.Shortcut New(Gtk.ShortcutTrigger? trigger, Gtk.ShortcutAction? action)
		{
			// gtk_shortcut_new consumes the references it is given, so the extra Ref leaves the
			// caller's trigger wrapper still holding its own reference; null passes as a zero
			// pointer.
			var triggerPtr = trigger is null ? System.IntPtr.Zero : GObject.Internal.Object.Ref(trigger.Handle.DangerousGetHandle());
			var actionPtr = action is null ? System.IntPtr.Zero : GObject.Internal.Object.Ref(action.Handle.DangerousGetHandle());
			// The native constructor returns a reference owned by the caller, hence true.
			return CreateIntern(Gtk.Internal.Shortcut.New(triggerPtr, actionPtr), true);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ShortcutHandle : GObject.Internal.ObjectHandle
	{
		public ShortcutHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class Shortcut
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_shortcut_new")]
		public static extern nint New(nint trigger, nint action);
	}
}
