#nullable enable
namespace Gtk
{
    using System;

#pragma warning disable SA1300
#pragma warning disable SA1600
#pragma warning disable SA1649

    /// <summary><para>
    ///  <see cref="Gtk.Sorter"/> is the way to describe sorting different objects.
    /// </para>
    /// <para>
    ///  Its primary user is <see cref="Gtk.SortListModel"/> but it can also be used
    ///  for similar problems.
    /// </para>
    /// <para>
    ///  Sorters can be combined via <see cref="Gtk.MultiSorter"/> in case the first sorter is unable
    ///  to decide the order of two items.</para></summary>
    [GObject.HandleAttribute<Gtk.Internal.SorterHandle>]
    public class Sorter : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing handle. Reference handling is done by CreateInstance, CreateLegacy and
        /// InstanceFactory.Create.
        /// </summary>
        protected internal Sorter(Gtk.Internal.SorterHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// The native object is built by CreateLegacy before the base constructor runs.
        /// </summary>
        [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public Sorter(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected Sorter(GObject.CreationData data) : base(data)
        {
        }

        public static Sorter NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            var ptr = GObject.Internal.Object.NewWithProperties(Gtk.Sorter.GetGType(), constructArguments);
            return CreateInstance(ptr);
        }

        public static Sorter NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Sorter>(ptr, ownsHandle);

        /// <summary>
        /// The toggle reference must be added before Unref. Reversing the two could finalize the
        /// native object while this wrapper is being set up.
        /// </summary>
        static Sorter CreateInstance(nint ptr)
        {
            var instance = new Sorter(new Internal.SorterHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Internal.SorterHandle(GObject.Internal.Object.NewWithProperties(Gtk.Sorter.GetGType(), arguments));

            return new GObject.CreationData
            {
                Handle = handle,
                Setup = obj =>
                {
                    // Same order as in CreateInstance: add the toggle reference first, then drop
                    // the creation reference.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                }
            };
        }

        /// <summary>Gets the GType of the underlying GObject.</summary>
        /// <returns>The GType.</returns>
        new static public GObject.Type GetGType() => Internal.Sorter.GetGType();

        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownershipTransfer)
        {
            // Wraps a pointer handed in by the instance machinery. A toggle reference is added and
            // no reference is released here.
            var instance = new Sorter(new Gtk.Internal.SorterHandle(handle));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        /// <summary>
        ///  Notifies all listeners of this sorter that the sort order has
        ///  changed.
        ///  Sorter implementations must call this function whenever the
        ///  sort order changes as evaluated by their compare function.
        /// </summary>
        /// <remarks>
        ///  Users of sorters usually need to call <see cref="Gtk.Sorter.Compare(GObject.Object, GObject.Object)"/> again
        ///  in this case. Depending on the change parameter, surgical optimisations are
        ///  possible.
        /// </remarks>
        /// <param name="change">
        ///  How the sorter changed
        /// </param>
        public void Changed(Gtk.SorterChange change)
        {
        
            // Emits the native "changed" signal, which reaches OnChanged subscribers with this
            // change value.
            Internal.Sorter.Changed(Handle.DangerousGetHandle(), change);
        }

        /// <summary>
        ///  Compares two given items according to the sort order implemented
        ///  by the sorter.
        ///  Sorters implement a partial order:
        ///  * It is reflexive, that is each item compares equal to
        ///  itself.
        ///  * It is antisymmetric, that is if a compares equal to b,
        ///  then b compares equal to a.
        ///  * It is transitive, that is if a compares equal to b and b compares
        ///  equal to c, then a also compares equal to c.
        /// </summary>
        /// <remarks>
        ///  This means that when a compares unequal to b, the return value
        ///  indicates if a sorts before or after b.
        /// </remarks>
        /// <param name="item1">
        ///  first item to compare
        /// </param>
        /// <param name="item2">
        ///  second item to compare
        /// </param>
        /// <returns>
        ///  <see cref="Gtk.Ordering.Smaller"/> if <em class="parameter"><code>item1</code></em> sorts before <em class="parameter"><code>item2</code></em>,
        ///  <see cref="Gtk.Ordering.Larger"/> if it sorts after it, and <see cref="Gtk.Ordering.Equal"/> otherwise
        /// </returns>
        public Gtk.Ordering Compare(GObject.Object item1, GObject.Object item2)
        {
        
            // Both items must be non-null, since their Handle is read before the native call. Per
            // the partial-order rule, Compare(a, a) must give Equal.
            return Internal.Sorter.Compare(Handle.DangerousGetHandle(), item1.Handle.DangerousGetHandle(), item2.Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Gets the order that <em class="parameter"><code>sorter</code></em> is currently using to sort its items.
        /// </summary>
        /// <returns>
        ///  the order of <em class="parameter"><code>sorter</code></em>
        /// </returns>
        public Gtk.SorterOrder GetOrder()
        {
        
            // Returns the order the native sorter reports, so an implementation's answer can
            // change after Changed is called.
            return Internal.Sorter.GetOrder(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Emitted whenever the sorter changed. Users of the sorter should
        ///  re-sort their items, or update their sorting state.
        /// </summary>
        public event GObject.SignalHandler<Gtk.Sorter, ChangedSignalArgs> OnChanged
        {
            // Subscriptions go through the shared ChangedSignal descriptor, keyed by the native
            // signal name "changed".
            add => ChangedSignal.Connect(this, value);
            remove => ChangedSignal.Disconnect(this, value);
        }

        /// <summary>
        /// The name "changed" must match the native signal name exactly, or Connect finds no signal
        /// to attach to.
        /// </summary>
        public static readonly GObject.Signal<Gtk.Sorter, ChangedSignalArgs> ChangedSignal = new ("changed", "OnChanged");
        
        public sealed class ChangedSignalArgs : GObject.SignalArgs
        {
            /// <summary>
            /// Args[0] holds the emitting instance, so the first signal parameter, the
            /// SorterChange, is at Args[1].
            /// </summary>
            public Gtk.SorterChange Change => GObject.SignalArgs.Extract<Gtk.SorterChange>(Args[1]);
            
        }
    }

    /// <summary><para>
    ///  The <see cref="Gtk.SorterClass"/> class is a representation of the C <see cref="Gtk.Sorter"/> class struct.</para></summary>
    public sealed class SorterClass
    {
        public Gtk.Internal.SorterClassOwnedHandle Handle { get; }

        public SorterClass(Gtk.Internal.SorterClassOwnedHandle handle) => Handle = handle;

        /// <summary>
        /// Creates a new owned class struct instead of wrapping an existing one.
        /// </summary>
        public SorterClass() : this(Gtk.Internal.SorterClassOwnedHandle.Create())
        {
        }

        public bool Equals(SorterClass? other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality is delegated to the handle's Equals. GetHashCode uses the same handle, so
            // the two stay consistent.
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj) => (ReferenceEquals(this, obj) || (obj is SorterClass o && Equals(o)));

        public override int GetHashCode() => Handle.GetHashCode();
    }

#pragma warning restore SA1300
#pragma warning restore SA1600
#pragma warning restore SA1649
}
