using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    /// <summary>
    /// MultiFilter implements a filter that combines multiple filters.
    /// 
    /// Use gtk_multi_filter_append() or gtk_multi_filter_remove() to
    /// add or remove filters to/from a MultiFilter.
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.MultiFilterHandle>]
    public class MultiFilter : Filter, Gio.ListModel, Buildable, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing native handle without touching its reference count; the creation paths
        /// below do the counting.
        /// </summary>
        protected internal MultiFilter(Gtk.Internal.MultiFilterHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// The native object is built first; the toggle reference is taken later by the Setup
        /// callback from CreateLegacy.
        /// </summary>
        [Obsolete(Constants.CreateLegacy)]
        public MultiFilter(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
        protected MultiFilter(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Gets a new <see cref="MultiFilter" />, with the type specified in properties created.
        /// This function allows you to specify the properties of the new object.
        /// </summary>
        /// <param name="constructArguments" />
        /// <returns>
        /// The newly created object as <see cref="MultiFilter" />.
        /// </returns>
        public static MultiFilter NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // The native constructor hands back a reference that CreateInstance releases once the
            // wrapper holds its own.
            return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
        }

        /// <summary>
        /// Create a new <see cref="GObject.Object" /> from the provides pointer.
        /// </summary>
        /// <param name="ptr">
        /// The pointer which provides the native handle to create the
        /// object from.
        /// </param>
        /// <param name="ownsHandle">
        /// Whether the current owner owns the handle.
        /// </param>
        /// <returns>
        /// The newly created object.
        /// </returns>
        public static new MultiFilter NewFromPointer(System.IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<MultiFilter>(ptr, ownsHandle);
        }

        /// <summary>
        /// Order matters: the toggle reference is added before the constructor's reference is
        /// dropped. Reversing the two steps could let the count reach zero and free the object.
        /// </summary>
        static MultiFilter CreateInstance(System.IntPtr ptr)
        {
            var newHandle = new Gtk.Internal.MultiFilterHandle(ptr);
            var instance = new MultiFilter(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        /// <summary>
        /// Setup repeats the CreateInstance steps, toggle reference first and unref second, but
        /// only after the base constructor has bound the handle.
        /// </summary>
        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var newHandle = new Gtk.Internal.MultiFilterHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

            return new GObject.CreationData() {Handle = newHandle, Setup = (GObject.Object obj) =>  {
                GObject.Internal.InstanceCache.AddToggleRef(obj);
                GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
            }};
        }

        /// <summary>Gets the <see cref="GObject.Type" /> corresponding to this instance.</summary>
        public new static GObject.Type GetGType() => Gtk.Internal.MultiFilter.GetGType();

        /// <summary>
        /// Unlike CreateInstance, this path does not release the incoming reference.
        /// </summary>
        static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool _)
        {
            var newHandle = new Gtk.Internal.MultiFilterHandle(ptr);
            var instance = new MultiFilter(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        /// <summary>
        /// Gets the requested GObject.
        /// </summary>
        [Version("2.44")]
        public new System.IntPtr GetItem(uint position)
        {
            // The raw pointer carries a reference that the caller must release.
            return Gio.Internal.ListModel.GetItem(Handle.DangerousGetHandle(), position);
        }

        /// <summary>
        /// Gets the requested GObject.Type.
        /// </summary>
        [Version("2.44")]
        public new GObject.Type GetItemType()
        {
            return Gio.Internal.ListModel.GetItemType(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Gets the requested uint.
        /// </summary>
        [Version("2.44")]
        public new uint GetNItems()
        {
            return Gio.Internal.ListModel.GetNItems(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Gets the requested
        /// GObject.Object.
        /// </summary>
        [Version("2.44")]
        public new GObject.Object GetObject(uint position)
        {
            // Passing true gives the returned reference to the wrapper, so none is added or
            // dropped here.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(Gio.Internal.ListModel.GetObject(Handle.DangerousGetHandle(), position), true);
        }

        /// <summary>
        /// Emits Gio.ListModel::items-changed on model.
        /// </summary>
        [Version("2.44")]
        public new void ItemsChanged(uint position, uint removed, uint added)
        {
            // Example: position 2, removed 1, added 3 means the item at 2 was replaced by three
            // items, so the count grows by 2.
            Gio.Internal.ListModel.ItemsChanged(Handle.DangerousGetHandle(), position, removed, added);
        }

        /// <summary>
        /// Gets the name that the given object uses when being referred to
        /// 
        /// from UI definition. By default, this is the name that was specified
        /// 
        /// through <c>gtk_buildable_set_id()</c>, but buildable implementations
        /// 
        /// can override this with something else.
        /// 
        /// See Buildable:buildable-id.
        /// </summary>
        /// <returns>
        /// The buildable id of buildable.
        /// </returns>
        public string GetBuildableId()
        {
            return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle()).ConvertToString();
        }

        /// <summary>
        /// Each handler is connected through the shared static signal definition below.
        /// </summary>
        public event GObject.SignalHandler<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs> OnItemsChanged
        {
            add
            {
                ItemsChangedSignal.Connect(this, value);
            }
            remove
            {
                ItemsChangedSignal.Disconnect(this, value);
            }
        }

        /// <summary>
        /// The first name must match the native signal; the second is the managed event name.
        /// </summary>
        public static readonly GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs> ItemsChangedSignal = new GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs>("items-changed", "OnItemsChanged");

        /// <summary>
        /// Appends filter to the given <c>self</c>.
        /// </summary>
        /// <param name="filter">
        /// A filter to append
        /// </param>
        public void Append(Gtk.Filter filter)
        {
            // The native append takes over one reference, so one is added first to keep the
            // caller's wrapper valid.
            GObject.Internal.Object.Ref(filter.Handle.DangerousGetHandle());
            Gtk.Internal.MultiFilter.Append(Handle.DangerousGetHandle(), filter.Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Remove the filter at the given <c>position</c> from the
        /// 
        /// filters of <c>self</c>.
        /// </summary>
        /// <param name="position">
        /// the position of the filter to remove
        /// </param>
        public void Remove(uint position)
        {
            // Filters after the removed position each move down by one; with filters A, B, C,
            // Remove(1) leaves A, C.
            Gtk.Internal.MultiFilter.Remove(Handle.DangerousGetHandle(), position);
        }

        /// <summary>
        /// The number of items in the <c>self</c>
        /// </summary>
        public uint NItems
        {
            get
            {
                // Read through the GObject property system; it gives the same count as GetNItems.
                return NItemsPropertyDefinition.Get(this);
            }
        }

        public static readonly GObject.Property<uint, Gtk.MultiFilter> NItemsPropertyDefinition = new GObject.Property<uint, Gtk.MultiFilter>("n-items", "NItems");
    }
}
