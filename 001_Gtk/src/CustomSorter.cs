#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.CustomSorter — A sorter that orders items with a compare function</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CustomSorterHandle>]
	public class CustomSorter : Gtk.Sorter, GObject.InstanceFactory
	{
		protected internal CustomSorter(Gtk.Internal.CustomSorterHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.CustomSorter.GetGType();

		/// <summary>
		/// A sorter over sortFunc, which gets the two items' pointers. The handler keeps the
		/// delegate alive until GTK drops the function and calls its destroy notify.
		/// </summary>
		public static Gtk.CustomSorter New(GLib.CompareDataFunc? sortFunc)
		{
			var handler = sortFunc is null ? null : new GLib.Internal.CompareDataFuncNotifiedHandler(sortFunc);
			var ptr = Gtk.Internal.CustomSorter.New(handler?.NativeCallback!, System.IntPtr.Zero, handler?.DestroyNotify!);
			var instance = new Gtk.CustomSorter(new Gtk.Internal.CustomSorterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.CustomSorter(new Gtk.Internal.CustomSorterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

	}

	/// <summary>
	/// The class structure of CustomSorter. Equality goes through the handle.
	/// </summary>
	public sealed class CustomSorterClass
	{
		public Gtk.Internal.CustomSorterClassOwnedHandle Handle { get; }

		public CustomSorterClass(Gtk.Internal.CustomSorterClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public bool Equals(CustomSorterClass? other) => other is not null && (ReferenceEquals(this, other) || Handle.Equals(other.Handle));

		public override bool Equals(object? obj) => obj is CustomSorterClass other && Equals(other);

		public override int GetHashCode() => Handle.GetHashCode();
	}
}
