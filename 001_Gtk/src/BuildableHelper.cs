/*
 * Provides a concrete managed type for native objects known only to implement the buildable
 * interface. The factory wraps the pointer in a plain object handle with a toggle reference, and
 * GetBuildableId reads the identifier through the interface function.
 */
#pragma warning disable CS1591

namespace Gtk
{

	public sealed class BuildableHelper : GObject.Object, Gtk.Buildable, GObject.InstanceFactory
	{
		internal BuildableHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public new static Gtk.BuildableHelper NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.BuildableHelper>(ptr, ownsHandle);
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var instance = new Gtk.BuildableHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
		

		/// <summary>
		/// Reports the interface's GType rather than a class type.
		/// </summary>
		new public static GObject.Type GetGType() => Gtk.Internal.Buildable.GetGType();


		public string GetBuildableId()
		{
			var result = Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle());
			return result.ConvertToString();
		}
	}
}
