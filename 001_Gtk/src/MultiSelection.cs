using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    /// <summary>
    /// <c>GtkMultiSelection</c> is an implementation of the
    /// <c>GtkSelectionModel</c> interface that can support
    /// multiple selected items.
    /// 
    /// <c>GtkMultiSelection</c> is the correct choice to implement
    /// any mode that supports multiple selected items (e.g.
    /// GTK_SELECTION_MULTIPLE in <c>GtkListView</c> and
    /// <c>GtkGridView</c>).
    /// </summary>
    /// <remarks>
    /// Because it is a generic implementation, there are some cases
    /// where a more specialized implementation is a better choice.
    /// 
    /// You can consider using a specialized version if you are
    /// forwarding an interface from a sub-model, like
    /// <c>GtkFilterListModel</c> or <c>GtkSortListModel</c>,
    /// or selection/deselection of individual items should not
    /// cause notification of all other items.
    /// 
    /// For a single selection implementation, see
    /// <c>GtkSingleSelection</c>.
    /// 
    /// For a no-selection implementation, see <c>GtkNoSelection</c>.
    /// </remarks>
    [GObject.HandleAttribute<Gtk.Internal.MultiSelectionHandle>]
    public class MultiSelection : GObject.Object, Gio.ListModel, SectionModel, SelectionModel, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing handle as is; reference counting happens in the creation helpers.
        /// </summary>
        protected internal MultiSelection(Gtk.Internal.MultiSelectionHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Builds the native object now and defers the toggle reference to the Setup callback from
        /// CreateLegacy.
        /// </summary>
        [Obsolete(Constants.CreateLegacy)]
        public MultiSelection(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
        protected MultiSelection(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Gets a new <see cref="MultiSelection" />, with the type specified in properties created.
        /// This function allows you to specify the properties of the new object.
        /// </summary>
        /// <param name="constructArguments" />
        /// <returns>
        /// The newly created object as <see cref="MultiSelection" />.
        /// </returns>
        public static MultiSelection NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // The reference from the native constructor is released in CreateInstance after the
            // toggle reference is in place.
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
        public static new MultiSelection NewFromPointer(System.IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<MultiSelection>(ptr, ownsHandle);
        }

        /// <summary>
        /// Creates a new selection to handle the given <c>model</c>.
        /// </summary>
        /// <param name="model">
        /// the <c>GListModel</c> to manage
        /// </param>
        /// <returns>
        /// a new <c>GtkMultiSelection</c>
        /// </returns>
        public static MultiSelection New(Gio.ListModel model)
        {
            // The native constructor takes over a reference to the model, so one is added first to
            // keep the caller's wrapper valid.
            GObject.Internal.Object.Ref(((GObject.Object?) model)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
            return CreateInstance(Gtk.Internal.MultiSelection.New(((GObject.Object?) model)?.Handle.DangerousGetHandle() ?? IntPtr.Zero));
        }

        /// <summary>
        /// The toggle reference must come before the unref; dropping the constructor's reference
        /// first could free the object.
        /// </summary>
        static MultiSelection CreateInstance(System.IntPtr ptr)
        {
            var newHandle = new Gtk.Internal.MultiSelectionHandle(ptr);
            var instance = new MultiSelection(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        /// <summary>
        /// Setup runs after the base constructor has bound the handle, using the same order as
        /// CreateInstance.
        /// </summary>
        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var newHandle = new Gtk.Internal.MultiSelectionHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

            return new GObject.CreationData() {Handle = newHandle, Setup = (GObject.Object obj) =>  {
                GObject.Internal.InstanceCache.AddToggleRef(obj);
                GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
            }};
        }

        /// <summary>Gets the <see cref="GObject.Type" /> corresponding to this instance.</summary>
        public new static GObject.Type GetGType() => Gtk.Internal.MultiSelection.GetGType();

        /// <summary>
        /// The incoming reference is kept here, not released as in CreateInstance.
        /// </summary>
        static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool _)
        {
            var newHandle = new Gtk.Internal.MultiSelectionHandle(ptr);
            var instance = new MultiSelection(newHandle);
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
            // Example: position 0, removed 2, added 0 drops the first two items, and every later
            // position shifts down by 2.
            Gio.Internal.ListModel.ItemsChanged(Handle.DangerousGetHandle(), position, removed, added);
        }

        /// <summary>
        /// Queries the section that contains the item at the given position.
        /// </summary>
        /// <param name="position">
        /// the position of the item
        /// </param>
        /// <param name="outStart">
        /// Start of the section containing this item
        /// </param>
        /// <param name="outEnd">
        /// End of the section containing this item
        /// </param>
        [Version("4.12")]
        public new void GetSection(uint position, out uint outStart, out uint outEnd)
        {
            // The end is exclusive: a section covering items 3 to 5 gives outStart 3 and outEnd 6.
            Gtk.Internal.SectionModel.GetSection(Handle.DangerousGetHandle(), position, out outStart, out outEnd);
        }

        /// <summary>
        /// Emits the #GtkSectionModel::sections-changed signal on <c>model</c>.
        /// </summary>
        /// <param name="position">
        /// the position before which things were changed
        /// </param>
        /// <param name="nItems">
        /// the number of items changed
        /// </param>
        [Version("4.12")]
        public new void SectionsChanged(uint position, uint nItems)
        {
            // Example: position 10, nItems 4 marks items 10 to 13 as having changed section
            // boundaries.
            Gtk.Internal.SectionModel.SectionsChanged(Handle.DangerousGetHandle(), position, nItems);
        }

        /// <summary>
        /// Gets the set of currently selected items.
        /// </summary>
        public new Bitset GetSelection()
        {
            // The Bitset wrapper takes the native handle that the call returns.
            return new Bitset(Gtk.Internal.SelectionModel.GetSelection(Handle.DangerousGetHandle()));
        }

        /// <summary>
        /// Gets the selected items in the given range.
        /// </summary>
        /// <param name="position">
        /// start of the queried range
        /// </param>
        /// <param name="nItems">
        /// number of items in the queried range
        /// </param>
        /// <returns>
        /// The selected items in the given range
        /// </returns>
        public new Bitset GetSelectionInRange(uint position, uint nItems)
        {
            // Example: position 5, nItems 3 asks about items 5, 6 and 7.
            return new Bitset(Gtk.Internal.SelectionModel.GetSelectionInRange(Handle.DangerousGetHandle(), position, nItems));
        }

        /// <summary>
        /// Returns <c>True</c> if the item is selected.
        /// </summary>
        /// <param name="position">
        /// the position of the item to query
        /// </param>
        public new bool IsSelected(uint position)
        {
            return Gtk.Internal.SelectionModel.IsSelected(Handle.DangerousGetHandle(), position);
        }

        /// <summary>
        /// Selects all items. Returns <c>True</c> if this action changed the selection.
        /// </summary>
        public new bool SelectAll()
        {
            return Gtk.Internal.SelectionModel.SelectAll(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Selects an item. Returns <c>True</c> if this action changed the selection.
        /// </summary>
        /// <param name="position">
        /// the position of the item to select
        /// </param>
        /// <param name="unselectRest">
        /// whether previously selected items should be unselected
        /// </param>
        public new bool SelectItem(uint position, bool unselectRest)
        {
            // With unselectRest set to true, the result is a selection of exactly this one item.
            return Gtk.Internal.SelectionModel.SelectItem(Handle.DangerousGetHandle(), position, unselectRest);
        }

        /// <summary>
        /// Selects a range of items. Returns <c>True</c> if this action was performed.
        /// </summary>
        /// <param name="position">
        /// first item to select
        /// </param>
        /// <param name="nItems">
        /// number of items to select
        /// </param>
        /// <param name="unselectRest">
        /// whether previously selected items should be unselected
        /// </param>
        public new bool SelectRange(uint position, uint nItems, bool unselectRest)
        {
            // Example: position 4, nItems 3 selects items 4, 5 and 6; with unselectRest they
            // become the whole selection.
            return Gtk.Internal.SelectionModel.SelectRange(Handle.DangerousGetHandle(), position, nItems, unselectRest);
        }

        /// <summary>
        /// Helper function for implementations of <c>GtkSelectionModel</c>.
        /// 
        /// Call this when a the selection changes to emit the
        /// <c>GtkSelectionModel::selection-changed</c> signal.
        /// </summary>
        /// <param name="position">
        /// the first item that changed
        /// </param>
        /// <param name="nItems">
        /// the number of items that changed
        /// </param>
        public new void SelectionChanged(uint position, uint nItems)
        {
            // Example: position 2, nItems 3 tells listeners that items 2 to 4 may have changed
            // state.
            Gtk.Internal.SelectionModel.SelectionChanged(Handle.DangerousGetHandle(), position, nItems);
        }

        /// <summary>
        /// Make selection changes.
        /// 
        /// This is the most advanced selection updating method that
        /// allows the most fine-grained control over selection changes.
        /// If you can, you should try the simpler versions, as implementations
        /// are more likely to implement support for those.
        /// </summary>
        /// <param name="selected">
        /// Bitmask specifying if items should be selected or unselected
        /// </param>
        /// <param name="mask">
        /// Bitmask specifying which items should be updated
        /// </param>
        /// <returns>
        /// <c>true</c> if this action was supported and no fallback should be tried
        /// </returns>
        public new bool SetSelection(Gtk.Bitset selected, Gtk.Bitset mask)
        {
            // Only positions set in mask change. Example: mask {1,2} and selected {1} select 1,
            // unselect 2, and leave every other item as it was.
            return Gtk.Internal.SelectionModel.SetSelection(Handle.DangerousGetHandle(), selected.Handle, mask.Handle);
        }

        /// <summary>
        /// Unselects all items. Returns <c>True</c> if this action changed the selection.
        /// </summary>
        public new bool UnselectAll()
        {
            return Gtk.Internal.SelectionModel.UnselectAll(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Unselects an item. Returns <c>True</c> if this action changed the selection.
        /// </summary>
        /// <param name="position">
        /// the position of the item to unselect
        /// </param>
        public new bool UnselectItem(uint position)
        {
            return Gtk.Internal.SelectionModel.UnselectItem(Handle.DangerousGetHandle(), position);
        }

        /// <summary>
        /// Unselects a range of items. Returns <c>True</c> if this action was performed.
        /// </summary>
        /// <param name="position">
        /// first item to unselect
        /// </param>
        /// <param name="nItems">
        /// number of items to unselect
        /// </param>
        public new bool UnselectRange(uint position, uint nItems)
        {
            // Example: position 0, nItems 2 unselects items 0 and 1.
            return Gtk.Internal.SelectionModel.UnselectRange(Handle.DangerousGetHandle(), position, nItems);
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

        public event GObject.SignalHandler<Gtk.SectionModel, Gtk.SectionModel.SectionsChangedSignalArgs> OnSectionsChanged
        {
            add
            {
                SectionsChangedSignal.Connect(this, value);
            }
            remove
            {
                SectionsChangedSignal.Disconnect(this, value);
            }
        }

        public event GObject.SignalHandler<Gtk.SelectionModel, Gtk.SelectionModel.SelectionChangedSignalArgs> OnSelectionChanged
        {
            add
            {
                SelectionChangedSignal.Connect(this, value);
            }
            remove
            {
                SelectionChangedSignal.Disconnect(this, value);
            }
        }

        /// <summary>
        /// The first name in each definition must match the native signal name; the second is the
        /// managed event it backs.
        /// </summary>
        public static readonly GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs> ItemsChangedSignal = new GObject.Signal<Gio.ListModel, Gio.ListModel.ItemsChangedSignalArgs>("items-changed", "OnItemsChanged");
        public static readonly GObject.Signal<Gtk.SectionModel, Gtk.SectionModel.SectionsChangedSignalArgs> SectionsChangedSignal = new GObject.Signal<Gtk.SectionModel, Gtk.SectionModel.SectionsChangedSignalArgs>("sections-changed", "OnSectionsChanged");
        public static readonly GObject.Signal<Gtk.SelectionModel, Gtk.SelectionModel.SelectionChangedSignalArgs> SelectionChangedSignal = new GObject.Signal<Gtk.SelectionModel, Gtk.SelectionModel.SelectionChangedSignalArgs>("selection-changed", "OnSelectionChanged");

        /// <summary>
        /// Gets the model that <c>self</c> is wrapping.
        /// </summary>
        /// <returns>
        /// The model that gets wrapped
        /// </returns>
        public Gio.ListModel GetModel()
        {
            // Passing false means the wrapper takes no ownership, so no reference is released when
            // it goes away.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.ListModelHelper>(Gtk.Internal.MultiSelection.GetModel(Handle.DangerousGetHandle()), false);
        }

        /// <summary>
        /// Sets a new model to be managed by <c>self</c>.
        /// 
        /// This function make sure the selection is kept and
        /// Gio.ListModel::items-changed is emitted.
        /// </summary>
        /// <param name="model">
        /// the <c>GListModel</c> to be managed
        /// </param>
        public void SetModel(Gio.ListModel? model)
        {
            // Unlike New, no reference is added for the model here. A null model passes a zero
            // pointer.
            Gtk.Internal.MultiSelection.SetModel(Handle.DangerousGetHandle(), ((GObject.Object?) model)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
        }


        /// <summary>
        /// The model being managed
        /// </summary>
        public Gio.ListModel Model
        {
            get
            {
                // Reading and writing go through the GObject "model" property; writing is
                // equivalent to SetModel.
                return ModelPropertyDefinition.Get(this);
            }
            set
            {
                ModelPropertyDefinition.Set(this, value);
            }
        }

        /// <summary>
        /// The number of items managed
        /// </summary>
        public uint NItems
        {
            get
            {
                return NItemsPropertyDefinition.Get(this);
            }
        }

        /// <summary>
        /// The quoted strings must match the native property names.
        /// </summary>
        public static readonly GObject.Property<Gio.ListModel, Gtk.MultiSelection> ModelPropertyDefinition = new GObject.Property<Gio.ListModel, Gtk.MultiSelection>("model", "Model");
        public static readonly GObject.Property<uint, Gtk.MultiSelection> NItemsPropertyDefinition = new GObject.Property<uint, Gtk.MultiSelection>("n-items", "NItems");
    }
}
