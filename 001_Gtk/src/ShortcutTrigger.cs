#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.ShortcutTrigger — The base class for the triggers of shortcuts</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.ShortcutTriggerHandle>]
	public abstract class ShortcutTrigger : GObject.Object
	{
		protected internal ShortcutTrigger(Gtk.Internal.ShortcutTriggerHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.ShortcutTrigger.GetGType();

		/// <summary>
		/// The trigger as a string that trigger parsing reads back, such as "&lt;Control&gt;s" or "never".
		/// </summary>
		public override string ToString()
		{
			using var result = new GLib.Internal.NonNullableUtf8StringOwnedHandle(Gtk.Internal.ShortcutTrigger.ToString(this.Handle.DangerousGetHandle()));
			return result.ConvertToString();
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class ShortcutTriggerHandle : GObject.Internal.ObjectHandle
	{
		public ShortcutTriggerHandle(IntPtr handle) : base(handle) {}
		public ShortcutTriggerHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	public class ShortcutTrigger
	{
		[DllImport("Gtk", EntryPoint = "gtk_shortcut_trigger_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_shortcut_trigger_to_string")]
		public static extern nint ToString(nint self);
	}
}
