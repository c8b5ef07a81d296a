#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.SortListModel — A list model that orders the items of another with a sorter</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.SortListModelHandle>]
	public class SortListModel : GObject.Object, Gio.ListModel, GObject.InstanceFactory
	{
		protected internal SortListModel(Gtk.Internal.SortListModelHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.SortListModel.GetGType();

		/// <summary>
		/// The native constructor takes over the references to model and sorter, so one is added
		/// to each first. Sorting is not incremental: the model is sorted at once.
		/// </summary>
		public static Gtk.SortListModel New(Gio.ListModel? model, Gtk.Sorter? sorter)
		{
			var modelPtr = ((GObject.Object?) model)?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero;
			if (modelPtr != System.IntPtr.Zero)
				GObject.Internal.Object.Ref(modelPtr);
			if (sorter is not null)
				GObject.Internal.Object.Ref(sorter.Handle.DangerousGetHandle());
			var ptr = Gtk.Internal.SortListModel.New(modelPtr, sorter?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero);
			var instance = new Gtk.SortListModel(new Gtk.Internal.SortListModelHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.SortListModel(new Gtk.Internal.SortListModelHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class SortListModel
	{
		[DllImport("Gtk", EntryPoint = "gtk_sort_list_model_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_sort_list_model_new")]
		public static extern nint New(IntPtr model, IntPtr sorter);
	}

	public class SortListModelHandle : GObject.Internal.ObjectHandle
	{
		public SortListModelHandle(IntPtr handle) : base(handle) { }
	}
}
