#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.NeverTrigger — A trigger that never triggers</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.NeverTriggerHandle>]
	public class NeverTrigger : Gtk.ShortcutTrigger, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal NeverTrigger(Gtk.Internal.NeverTriggerHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.NeverTrigger.GetGType();

		/// <summary>
		/// The one never trigger, which GTK keeps: the wrapper adds only its toggle reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool _)
		{
			var instance = new Gtk.NeverTrigger(new Gtk.Internal.NeverTriggerHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		public static Gtk.NeverTrigger Get()
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.NeverTrigger>(Gtk.Internal.NeverTrigger.Get(), false);
		}
	}
}
