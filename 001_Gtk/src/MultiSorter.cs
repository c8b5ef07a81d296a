using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    /// <summary>
    /// <c>GtkMultiSorter</c> combines multiple sorters into one.
    /// </summary>
    /// <remarks>
    /// If used as the sorter of a <c>GtkSortListModel</c>, this
    /// enables to sort a model by more than one criterion.
    /// 
    /// The <c>GtkSortListModel</c> will ask the first sorter for an ordering
    /// and if it considers 2 items equal, it will use the next one and so
    /// on.
    /// 
    /// One typical use case is to sort by "Last Name", "First Name" and
    /// "City". That way, all "Miller, Peter" entries are sorted by city,
    /// and only if both last and first name are considered as equal will
    /// a sorter be unable to tell a difference and depend on its order to
    /// show "Miller, Peter, Paris" or "Miller, Peter, Rennes".
    /// </remarks>
    [GObject.HandleAttribute<Gtk.Internal.MultiSorterHandle>]
    public class MultiSorter : Sorter, Gio.ListModel, Buildable, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing handle without changing its reference count.
        /// </summary>
        protected internal MultiSorter(Gtk.Internal.MultiSorterHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// The native object is created now; the toggle reference is added later in the Setup
        /// callback from CreateLegacy.
        /// </summary>
        [Obsolete(Constants.CreateLegacy)]
        public MultiSorter(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
        protected MultiSorter(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Gets a new <see cref="MultiSorter" />, with the type specified in properties created.
        /// This function allows you to specify the properties of the new object.
        /// </summary>
        /// <param name="constructArguments" />
        /// <returns>
        /// The newly created object as <see cref="MultiSorter" />.
        /// </returns>
        public static MultiSorter NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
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
        public static new MultiSorter NewFromPointer(System.IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<MultiSorter>(ptr, ownsHandle);
        }

        /// <summary>
        /// Creates a new empty sorter.
        /// </summary>
        /// <returns>
        /// a new <c>GtkMultiSorter</c>
        /// </returns>
        public static MultiSorter New()
        {
            // The new sorter starts with no sorters appended; CreateInstance then trades the
            // constructor's reference for a toggle reference.
            return CreateInstance(Gtk.Internal.MultiSorter.New());
        }

        /// <summary>
        /// The toggle reference is added before the constructor's reference is dropped, so the
        /// count never reaches zero in between.
        /// </summary>
        static MultiSorter CreateInstance(System.IntPtr ptr)
        {
            var newHandle = new Gtk.Internal.MultiSorterHandle(ptr);
            var instance = new MultiSorter(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        /// <summary>
        /// Setup follows the same order as CreateInstance, once the base constructor has bound the
        /// handle.
        /// </summary>
        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var newHandle = new Gtk.Internal.MultiSorterHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

            return new GObject.CreationData() {Handle = newHandle, Setup = (GObject.Object obj) =>  {
                GObject.Internal.InstanceCache.AddToggleRef(obj);
                GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
            }};
        }

        /// <summary>Gets the <see cref="GObject.Type" /> corresponding to this instance.</summary>
        public new static GObject.Type GetGType() => Gtk.Internal.MultiSorter.GetGType();

        /// <summary>
        /// The incoming reference is kept here, not released as in CreateInstance.
        /// </summary>
        static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool _)
        {
            var newHandle = new Gtk.Internal.MultiSorterHandle(ptr);
            var instance = new MultiSorter(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        /// <summary>
        /// Gets the requested GObject.
        /// </summary>
        [Version("2.44")]
        public new System.IntPtr GetItem(uint position)
        {
            // The returned pointer holds a reference that the caller must release.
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
            // true gives the returned reference to the wrapper.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(Gio.Internal.ListModel.GetObject(Handle.DangerousGetHandle(), position), true);
        }

        /// <summary>
        /// Emits Gio.ListModel::items-changed on model.
        /// </summary>
        [Version("2.44")]
        public new void ItemsChanged(uint position, uint removed, uint added)
        {
            // Example: position 1, removed 0, added 1 inserts one item at 1 and shifts the later
            // ones up by one.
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
        /// The first name must match the native signal; the second names the managed event.
        /// </summary>
        public static readonly GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs> ItemsChangedSignal = new GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs>("items-changed", "OnItemsChanged");

        /// <summary>
        /// Appends <c>sorter</c> to the given <c>self</c> so that it is used next
        /// when sorting items.
        /// </summary>
        /// <param name="sorter">
        /// A sorter to append
        /// </param>
        public void Append(Gtk.Sorter sorter)
        {
            // The native append takes over one reference, so one is added first. Each appended
            // sorter is asked only when all earlier ones report two items as equal.
            GObject.Internal.Object.Ref(sorter.Handle.DangerousGetHandle());
            Gtk.Internal.MultiSorter.Append(Handle.DangerousGetHandle(), sorter.Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Remove the sorter at the given <c>position</c> from the
        /// 
        /// sorters of <c>self</c>.
        /// </summary>
        /// <param name="position">
        /// the position of the sorter to remove
        /// </param>
        public void Remove(uint position)
        {
            // Later sorters move up in priority; with sorters A, B, C, Remove(0) makes B decide
            // first.
            Gtk.Internal.MultiSorter.Remove(Handle.DangerousGetHandle(), position);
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

        public static readonly GObject.Property<uint, Gtk.MultiSorter> NItemsPropertyDefinition = new GObject.Property<uint, Gtk.MultiSorter>("n-items", "NItems");
    }
}
