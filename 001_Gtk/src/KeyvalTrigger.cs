/*
 * Wraps GtkKeyvalTrigger, a shortcut trigger for one key value with a fixed modifier set. The
 * public class forwards each call to the externs of Gtk.Internal.KeyvalTrigger, passing its raw
 * pointer. Every managed instance is built by CreateIntern, either from New, which owns the fresh
 * reference, or through InstanceFactory.Create, which keeps the ownership flag it is given.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.KeyvalTrigger — Triggers when a key with given modifiers is pressed</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.KeyvalTriggerHandle>]
	public class KeyvalTrigger : Gtk.ShortcutTrigger, GObject.GTypeProvider, GObject.InstanceFactory
	{
		public KeyvalTrigger(Gtk.Internal.KeyvalTriggerHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.KeyvalTrigger.GetGType();

		static object GObject.InstanceFactory.Create(System.IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static Gtk.KeyvalTrigger CreateIntern(System.IntPtr handle, bool ownsHandle)
		{
			return new Gtk.KeyvalTrigger(new Gtk.Internal.KeyvalTriggerHandle(handle, ownsHandle));
		}

		/// <summary>
		/// A trigger for keyval with exactly the given modifiers.
		/// </summary>
		public static Gtk.KeyvalTrigger New(uint keyval, Gdk.ModifierType modifiers)
		{
			var result = Gtk.Internal.KeyvalTrigger.New(keyval, modifiers);
			// true: gtk_keyval_trigger_new returns a new reference that nothing else holds.
			return CreateIntern(result, true);
		}

		public uint GetKeyval()
		{
			// DangerousGetHandle yields the raw pointer without adding a reference, which the
			// native getter only reads.
			return Gtk.Internal.KeyvalTrigger.GetKeyval(this.Handle.DangerousGetHandle());
		}

		public Gdk.ModifierType GetModifiers()
		{
			return Gtk.Internal.KeyvalTrigger.GetModifiers(this.Handle.DangerousGetHandle());
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class KeyvalTrigger
	{
		[DllImport("Gtk", EntryPoint = "gtk_keyval_trigger_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_keyval_trigger_new")]
		public static extern nint New(uint keyval, Gdk.ModifierType modifiers);

		[DllImport("Gtk", EntryPoint = "gtk_keyval_trigger_get_keyval")]
		public static extern uint GetKeyval(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_keyval_trigger_get_modifiers")]
		public static extern Gdk.ModifierType GetModifiers(nint self);
	}
}
