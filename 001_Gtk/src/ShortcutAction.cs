/*
 * Provides an abstract base wrapper for shortcut actions over an object handle. It declares no
 * instance factory, so only concrete subclasses can be instantiated.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ShortcutAction — The base class for the actions of shortcuts</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ShortcutActionHandle>]
	public abstract class ShortcutAction : GObject.Object
	{
		protected internal ShortcutAction(Gtk.Internal.ShortcutActionHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// Carries an Obsolete message against deriving or instantiating directly, so any use of
		/// this constructor raises a compiler warning.
		/// </summary>
		[System.Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
		protected ShortcutAction(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.ShortcutAction.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ShortcutActionHandle : GObject.Internal.ObjectHandle
	{
		/// <summary>
		/// Builds on the one-argument object handle constructor, without an ownership flag.
		/// </summary>
		public ShortcutActionHandle(IntPtr handle) : base(handle) {}
	}

	public class ShortcutAction
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_action_get_type")]
		public static extern nuint GetGType();
	}
}
