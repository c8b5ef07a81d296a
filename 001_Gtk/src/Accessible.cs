#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkAccessible</c> is the interface of objects that assistive technologies can read.
	/// Each implementing class binds its members itself.
	/// </summary>
	public interface Accessible : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Accessible.GetGType();

		public static readonly GObject.Property<Gtk.AccessibleRole, Gtk.Accessible> AccessibleRolePropertyDefinition = new GObject.Property<Gtk.AccessibleRole, Gtk.Accessible>("accessible-role", "AccessibleRole");
	}

	/// <summary>
	/// Managed wrapper for native objects known only as Gtk.Accessible.
	/// </summary>
	public sealed class AccessibleHelper : GObject.Object, Gtk.Accessible, GObject.InstanceFactory
	{
		internal AccessibleHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var instance = new Gtk.AccessibleHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		new public static GObject.Type GetGType() => Gtk.Internal.Accessible.GetGType();
	}

	/// <summary>
	/// <para>Gtk.ATContext — the assistive technology context of an accessible</para>
	/// </summary>
	public class ATContext : GObject.Object, GObject.InstanceFactory
	{
		protected internal ATContext(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var instance = new Gtk.ATContext(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		new public static GObject.Type GetGType() => Gtk.Internal.ATContext.GetGType();
	}

	/// <summary>
	/// <c>GtkConstraintTarget</c> marks objects that constraints can refer to.
	/// </summary>
	public interface ConstraintTarget : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.ConstraintTarget.GetGType();
	}

	/// <summary>
	/// <c>GtkOrientable</c> is the interface of objects that have a horizontal or vertical
	/// orientation.
	/// </summary>
	public interface Orientable : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Orientable.GetGType();

		Gtk.Orientation Orientation { get; set; }
	}
}
