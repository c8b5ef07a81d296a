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

		[System.Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
		protected ShortcutAction(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.ShortcutAction.GetGType();

		/// <summary>
		/// The action as a string that ShortcutAction parsing reads back, such as "action(win.say)".
		/// </summary>
		public override string ToString()
		{
			using var result = new GLib.Internal.NonNullableUtf8StringOwnedHandle(Gtk.Internal.ShortcutAction.ToString(this.Handle.DangerousGetHandle()));
			return result.ConvertToString();
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ShortcutActionHandle : GObject.Internal.ObjectHandle
	{
		public ShortcutActionHandle(IntPtr handle) : base(handle) {}
	}

	public class ShortcutAction
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_action_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_shortcut_action_to_string")]
		public static extern nint ToString(nint self);
	}
}
