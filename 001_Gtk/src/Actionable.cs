/*
 * Binds the native actionable interface. The managed interface exposes the type and a definition
 * for the action-name property, and the internal class declares the raw entry points, each of
 * which takes the native object pointer first.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Actionable — A widget that activates an action by name, such as a button.</para>
	/// </summary>
	public interface Actionable : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Actionable.GetGType();

		/// <summary>
		/// Ties the native "action-name" property to the managed name ActionName; its value type is
		/// a nullable string, so an unset name can come back as null.
		/// </summary>
		public static readonly GObject.Property<string?, Gtk.Actionable> ActionNamePropertyDefinition = new GObject.Property<string?, Gtk.Actionable>("action-name", "ActionName");
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class Actionable
	{
		[DllImport("Gtk", EntryPoint = "gtk_actionable_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_actionable_get_action_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetActionName(nint actionable);

		[DllImport("Gtk", EntryPoint = "gtk_actionable_get_action_target_value")]
		public static extern GLib.Internal.VariantUnownedHandle GetActionTargetValue(nint actionable);

		[DllImport("Gtk", EntryPoint = "gtk_actionable_set_action_name")]
		public static extern void SetActionName(nint actionable, GLib.Internal.NullableUtf8StringHandle actionName);

		[DllImport("Gtk", EntryPoint = "gtk_actionable_set_action_target_value")]
		public static extern void SetActionTargetValue(nint actionable, GLib.Internal.VariantHandle targetValue);

		/// <summary>
		/// Takes one detailed string that can carry a target along with the name; its handle type
		/// is the non-nullable one, unlike SetActionName's.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_actionable_set_detailed_action_name")]
		public static extern void SetDetailedActionName(nint actionable, GLib.Internal.NonNullableUtf8StringHandle detailedActionName);
	}
}
