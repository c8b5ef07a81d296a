#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.FilterListModel — A list model that keeps the items of another that a filter keeps</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.FilterListModelHandle>]
	public class FilterListModel : GObject.Object, Gio.ListModel, GObject.InstanceFactory
	{
		protected internal FilterListModel(Gtk.Internal.FilterListModelHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.FilterListModel.GetGType();

		/// <summary>
		/// The native constructor takes over the references to model and filter, so one is added
		/// to each first. Filtering is not incremental: the model is filtered at once.
		/// </summary>
		public static Gtk.FilterListModel New(Gio.ListModel? model, Gtk.Filter? filter)
		{
			var modelPtr = ((GObject.Object?) model)?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero;
			if (modelPtr != System.IntPtr.Zero)
				GObject.Internal.Object.Ref(modelPtr);
			if (filter is not null)
				GObject.Internal.Object.Ref(filter.Handle.DangerousGetHandle());
			var ptr = Gtk.Internal.FilterListModel.New(modelPtr, filter?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero);
			var instance = new Gtk.FilterListModel(new Gtk.Internal.FilterListModelHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.FilterListModel(new Gtk.Internal.FilterListModelHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class FilterListModel
	{
		[DllImport("Gtk", EntryPoint = "gtk_filter_list_model_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_filter_list_model_new")]
		public static extern nint New(IntPtr model, IntPtr filter);
	}

	public class FilterListModelHandle : GObject.Internal.ObjectHandle
	{
		public FilterListModelHandle(IntPtr handle) : base(handle) { }
	}
}
