/*
 * Wraps a native GTK drop-down widget in a managed class. Static creation paths get a native
 * pointer, then either CreateInstance or the legacy Setup delegate wraps it, registers a toggle
 * reference and settles the floating reference. After that, each instance method passes Handle's
 * raw pointer to a native call in Gtk.Internal.DropDown, Gtk.Internal.Accessible or
 * Gtk.Internal.Buildable. Some properties call those native getters and setters directly, while
 * others go through static Property definitions that pair a native property name with its managed
 * name. The activate signal is exposed as an event backed by a static Signal definition.
 */
using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CS1591
#pragma warning disable GIR1001 // Constructor parameter is missing in gir or not generated
namespace Gtk
{
    /// <summary>
    /// The attribute ties the class to its handle type, DropDownHandle, which every constructor
    /// here wraps around a native pointer.
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.DropDownHandle>]
    public class DropDown : Gtk.Widget, Gtk.Accessible, Gtk.Buildable, Gtk.ConstraintTarget, GObject.InstanceFactory
    {
        /// <summary>
        /// Only stores the handle; reference bookkeeping is left to the caller, as CreateInstance
        /// and InstanceFactory.Create do right after calling it.
        /// </summary>
        protected internal DropDown(Gtk.Internal.DropDownHandle handle) : base(handle)
        {
        }
        #region Constructors

        /// <summary>
        /// Creates the native object from the given arguments through CreateLegacy, then hands the
        /// resulting CreationData to the protected CreationData constructor.
        /// </summary>
        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public DropDown(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        /// <summary>
        /// The base class receives both the handle and the Setup delegate built in CreateLegacy, so
        /// the reference handling for legacy construction runs there rather than in CreateInstance.
        /// </summary>
        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected DropDown(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Builds the object from a list of construct arguments instead of a fixed native
        /// constructor, then shares CreateInstance's wrapping and reference handling.
        /// </summary>
        public static DropDown NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // GetGType supplies the registered native type, so the object created is a drop-down
            // even though a generic object constructor is called.
            var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
            return CreateInstance(ptr);
        }
        /// <summary>
        /// Each static definition pairs the native kebab-case property name with the managed
        /// property name; the managed properties below use some of these definitions for Get and
        /// Set.
        /// </summary>
        public static readonly GObject.Property<bool, DropDown> EnableSearchPropertyDefinition = new GObject.Property<bool, DropDown>(
            "enable-search",
            "EnableSearch"
        );

        public static readonly GObject.Property<Gtk.Expression, DropDown> ExpressionPropertyDefinition = new GObject.Property<Gtk.Expression, DropDown>(
            "expression",
            "Expression"
        );

        public static readonly GObject.Property<Gtk.ListItemFactory, DropDown> FactoryPropertyDefinition = new GObject.Property<Gtk.ListItemFactory, DropDown>(
            "factory",
            "Factory"
        );

        public static readonly GObject.Property<Gtk.ListItemFactory, DropDown> HeaderFactoryPropertyDefinition = new GObject.Property<Gtk.ListItemFactory, DropDown>(
            "header-factory",
            "HeaderFactory"
        );

        public static readonly GObject.Property<Gtk.ListItemFactory, DropDown> ListFactoryPropertyDefinition = new GObject.Property<Gtk.ListItemFactory, DropDown>(
            "list-factory",
            "ListFactory"
        );

        public static readonly GObject.Property<Gio.ListModel, DropDown> ModelPropertyDefinition = new GObject.Property<Gio.ListModel, DropDown>(
            "model",
            "Model"
        );

        public static readonly GObject.Property<Gtk.StringFilterMatchMode, DropDown> SearchMatchModePropertyDefinition = new GObject.Property<Gtk.StringFilterMatchMode, DropDown>(
            "search-match-mode",
            "SearchMatchMode"
        );

        /// <summary>
        /// The selected value is a position in the model, not an item; SelectedItem gives the
        /// object at that position.
        /// </summary>
        public static readonly GObject.Property<uint, DropDown> SelectedPropertyDefinition = new GObject.Property<uint, DropDown>(
            "selected",
            "Selected"
        );

        /// <summary>
        /// This definition is only read: the SelectedItem property below has a getter and no
        /// setter.
        /// </summary>
        public static readonly GObject.Property<GObject.Object, DropDown> SelectedItemPropertyDefinition = new GObject.Property<GObject.Object, DropDown>(
            "selected-item",
            "SelectedItem"
        );

        public static readonly GObject.Property<bool, DropDown> ShowArrowPropertyDefinition = new GObject.Property<bool, DropDown>(
            "show-arrow",
            "ShowArrow"
        );
        /// <summary>
        /// Performs the same reference steps as CreateInstance, but defers them into a Setup
        /// delegate that runs once the base constructor has built the managed object.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            // The pointer is wrapped immediately so the handle exists before any managed object
            // does.
            var handle = new Gtk.Internal.DropDownHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
            return new GObject.CreationData
            {
                Handle = handle,
                Setup = obj =>
                {
                    // The toggle reference goes on first so that the Unref two lines down cannot
                    // drop the count to zero; see CreateInstance for the count traced step by
                    // step.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    var ptr = obj.Handle.DangerousGetHandle();
                    GObject.Internal.Object.RefSink(ptr);
                    GObject.Internal.Object.Unref(ptr);
                }
            };
        }
        /// <summary>
        /// The new modifier hides the Widget version so that DropDown.GetGType reports the
        /// drop-down type rather than the base widget type.
        /// </summary>
        public static new GObject.Type GetGType() => Gtk.Internal.DropDown.GetGType();
        /// <summary>
        /// This factory path wraps a pointer and adds the toggle reference, but it skips the
        /// RefSink/Unref pair that CreateInstance uses for freshly created objects; ownsHandle is
        /// not read here.
        /// </summary>
        static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
        {
            var instance = new Gtk.DropDown(new Gtk.Internal.DropDownHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }
        /// <summary>
        /// Delegates to InstanceWrapper.WrapHandle, which passes ownsHandle on to decide how the
        /// reference behind ptr is treated.
        /// </summary>
        public static DropDown NewFromPointer(IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<DropDown>(ptr, ownsHandle);
        }

        /// <summary>
        /// Either argument may be null; a null is passed to the native constructor as IntPtr.Zero.
        /// </summary>
        public static DropDown New(Gio.ListModel? model, Gtk.Expression? expression)
        {
            // GTK's drop-down constructor takes ownership of the model and expression it is given.
            // The extra Ref on each lets the managed model and expression keep their own
            // references.
            var modelPtr = model is null ? (IntPtr?)null : ((GObject.Object)model).Handle.DangerousGetHandle();
            if (modelPtr.HasValue)
                GObject.Internal.Object.Ref(modelPtr.Value);

            if (expression is not null)
                Gtk.Internal.Expression.Ref(expression.Handle);

            // The model is cast to GObject.Object because Gio.ListModel is an interface and its
            // handle lives on the object that implements it.
            var ptr = Gtk.Internal.DropDown.New(model is null ? IntPtr.Zero : ((GObject.Object)model).Handle.DangerousGetHandle(), expression is null ? IntPtr.Zero : expression.Handle);
            return CreateInstance(ptr);
        }

        /// <summary>
        /// The managed string array is marshalled into a null-terminated UTF-8 array, which becomes
        /// the items of the drop-down.
        /// </summary>
        public static DropDown NewFromStrings(string[] strings)
        {
            // The owned handle lets the marshalled copy of the strings be freed separately from
            // the managed array.
            var stringsOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(strings);
            var ptr = Gtk.Internal.DropDown.NewFromStrings(stringsOwnedHandle);
            return CreateInstance(ptr);
        }
        /// <summary>
        /// A new widget starts with one floating reference. Trace of the count: the toggle
        /// reference raises it to 2, RefSink clears the floating flag and leaves it at 2, and Unref
        /// brings it back to 1. That last reference is the toggle reference, which ties the native
        /// object's lifetime to the managed wrapper.
        /// </summary>
        private static DropDown CreateInstance(IntPtr ptr)
        {
            var instance = new DropDown(new Gtk.Internal.DropDownHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            // If RefSink ran before AddToggleRef, the count would go from 1 to 1 and then Unref
            // would take it to 0, destroying the widget while it is still wrapped.
            GObject.Internal.Object.RefSink(ptr);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sends the message to assistive technology at the given priority; the message is
        /// marshalled into a UTF-8 handle that the using statement frees once the call returns.
        /// </summary>
        [Version("4.14")]
        public void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
        {
            using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
            Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), messageOwnedHandle, priority);
        }

        /// <summary>
        /// A native null string comes back as a C# null through ConvertToString.
        /// </summary>
        [return: MarshalNullable]
        [Version("4.22")]
        public string? GetAccessibleId()
        {
            return Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle()).ConvertToString();
        }

        [return: MarshalNullable]
        [Version("4.10")]
        public Gtk.Accessible? GetAccessibleParent()
        {
            // The true flag hands ownership of the returned reference to the wrapper; a null
            // pointer produces a null result instead of a wrapper.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle()), true);
        }

        public Gtk.AccessibleRole GetAccessibleRole()
        {
            return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
        }

        [Version("4.10")]
        public Gtk.ATContext GetAtContext()
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle()), true);
        }

        /// <summary>
        /// Returns false when no bounds are available; the out values come straight from the native
        /// call.
        /// </summary>
        [Version("4.10")]
        public bool GetBounds(out int x, out int y, out int width, out int height)
        {
            return Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle(), out x, out y, out width, out height);
        }

        [return: MarshalNullable]
        [Version("4.10")]
        public Gtk.Accessible? GetFirstAccessibleChild()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle()), true);
        }

        [return: MarshalNullable]
        [Version("4.10")]
        public Gtk.Accessible? GetNextAccessibleSibling()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle()), true);
        }

        [Version("4.10")]
        public bool GetPlatformState(Gtk.AccessiblePlatformState state)
        {
            return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle(), state);
        }

        public void ResetProperty(Gtk.AccessibleProperty property)
        {
            Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle(), property);
        }

        public void ResetRelation(Gtk.AccessibleRelation relation)
        {
            Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle(), relation);
        }

        public void ResetState(Gtk.AccessibleState state)
        {
            Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle(), state);
        }

        /// <summary>
        /// Passing null for either argument sends IntPtr.Zero for it.
        /// </summary>
        [Version("4.10")]
        public void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)
        {
            Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), parent is null ? IntPtr.Zero : ((GObject.Object)parent).Handle.DangerousGetHandle(), nextSibling is null ? IntPtr.Zero : ((GObject.Object)nextSibling).Handle.DangerousGetHandle());
        }

        [Version("4.10")]
        public void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
        {
            Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle(), newSibling is null ? IntPtr.Zero : ((GObject.Object)newSibling).Handle.DangerousGetHandle());
        }

        [Version("4.18")]
        public void UpdatePlatformState(Gtk.AccessiblePlatformState state)
        {
            Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle(), state);
        }

        [return: MarshalNullable]
        public string? GetBuildableId()
        {
            return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle()).ConvertToString();
        }

        public bool GetEnableSearch()
        {
            return Gtk.Internal.DropDown.GetEnableSearch(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// A zero pointer means no expression is set and yields null; otherwise a new managed
        /// Expression wraps the pointer.
        /// </summary>
        [return: MarshalNullable]
        public Gtk.Expression? GetExpression()
        {
            var resultPtr = Gtk.Internal.DropDown.GetExpression(Handle.DangerousGetHandle());
            if (resultPtr != IntPtr.Zero)
                return new Gtk.Expression(resultPtr);

            return null;
        }

        [return: MarshalNullable]
        public Gtk.ListItemFactory? GetFactory()
        {
            // The false flag means the wrapper does not own the returned reference, so a factory
            // still held by the drop-down is not released through it.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.ListItemFactory>(Gtk.Internal.DropDown.GetFactory(Handle.DangerousGetHandle()), false);
        }

        [return: MarshalNullable]
        [Version("4.12")]
        public Gtk.ListItemFactory? GetHeaderFactory()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.ListItemFactory>(Gtk.Internal.DropDown.GetHeaderFactory(Handle.DangerousGetHandle()), false);
        }

        [return: MarshalNullable]
        public Gtk.ListItemFactory? GetListFactory()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.ListItemFactory>(Gtk.Internal.DropDown.GetListFactory(Handle.DangerousGetHandle()), false);
        }

        [return: MarshalNullable]
        public Gio.ListModel? GetModel()
        {
            // The result is wrapped as ListModelHelper because the native pointer may be any
            // object type that implements the list-model interface.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.ListModelHelper>(Gtk.Internal.DropDown.GetModel(Handle.DangerousGetHandle()), false);
        }

        [Version("4.12")]
        public Gtk.StringFilterMatchMode GetSearchMatchMode()
        {
            return Gtk.Internal.DropDown.GetSearchMatchMode(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Returns the position of the selected item in the model, as an unsigned index.
        /// </summary>
        public uint GetSelected()
        {
            return Gtk.Internal.DropDown.GetSelected(Handle.DangerousGetHandle());
        }

        [return: MarshalNullable]
        public GObject.Object? GetSelectedItem()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(Gtk.Internal.DropDown.GetSelectedItem(Handle.DangerousGetHandle()), false);
        }

        [Version("4.6")]
        public bool GetShowArrow()
        {
            return Gtk.Internal.DropDown.GetShowArrow(Handle.DangerousGetHandle());
        }

        public void SetEnableSearch(bool enableSearch)
        {
            Gtk.Internal.DropDown.SetEnableSearch(Handle.DangerousGetHandle(), enableSearch);
        }

        /// <summary>
        /// Each setter turns a null argument into IntPtr.Zero, which clears the value on the native
        /// side.
        /// </summary>
        public void SetExpression(Gtk.Expression? expression)
        {
            Gtk.Internal.DropDown.SetExpression(Handle.DangerousGetHandle(), expression is null ? IntPtr.Zero : expression.Handle);
        }

        public void SetFactory(Gtk.ListItemFactory? factory)
        {
            Gtk.Internal.DropDown.SetFactory(Handle.DangerousGetHandle(), factory is null ? IntPtr.Zero : factory.Handle.DangerousGetHandle());
        }

        [Version("4.12")]
        public void SetHeaderFactory(Gtk.ListItemFactory? factory)
        {
            Gtk.Internal.DropDown.SetHeaderFactory(Handle.DangerousGetHandle(), factory is null ? IntPtr.Zero : factory.Handle.DangerousGetHandle());
        }

        public void SetListFactory(Gtk.ListItemFactory? factory)
        {
            Gtk.Internal.DropDown.SetListFactory(Handle.DangerousGetHandle(), factory is null ? IntPtr.Zero : factory.Handle.DangerousGetHandle());
        }

        /// <summary>
        /// As in New, the interface value is cast to GObject.Object to reach its handle.
        /// </summary>
        public void SetModel(Gio.ListModel? model)
        {
            Gtk.Internal.DropDown.SetModel(Handle.DangerousGetHandle(), model is null ? IntPtr.Zero : ((GObject.Object)model).Handle.DangerousGetHandle());
        }

        [Version("4.12")]
        public void SetSearchMatchMode(Gtk.StringFilterMatchMode searchMatchMode)
        {
            Gtk.Internal.DropDown.SetSearchMatchMode(Handle.DangerousGetHandle(), searchMatchMode);
        }

        public void SetSelected(uint position)
        {
            Gtk.Internal.DropDown.SetSelected(Handle.DangerousGetHandle(), position);
        }

        [Version("4.6")]
        public void SetShowArrow(bool showArrow)
        {
            Gtk.Internal.DropDown.SetShowArrow(Handle.DangerousGetHandle(), showArrow);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter asks the native widget directly, while the setter goes through the GObject
        /// property defined on Accessible.
        /// </summary>
        public Gtk.AccessibleRole AccessibleRole
        {
            get
            {
                return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
            }
            set
            {
                Accessible.AccessibleRolePropertyDefinition.Set(this, value);
            }
        }

        /// <summary>
        /// EnableSearch, SearchMatchMode, Selected and ShowArrow call the native accessors
        /// directly. Expression, Factory, HeaderFactory, ListFactory and Model go through their
        /// Property definitions instead.
        /// </summary>
        public bool EnableSearch
        {
            get
            {
                return Gtk.Internal.DropDown.GetEnableSearch(Handle.DangerousGetHandle());
            }
            set
            {
                Gtk.Internal.DropDown.SetEnableSearch(Handle.DangerousGetHandle(), value);
            }
        }

        /// <summary>
        /// Reads and writes the native expression property by name through
        /// ExpressionPropertyDefinition instead of calling GetExpression and SetExpression.
        /// </summary>
        [MarshalNullable]
        public Gtk.Expression? Expression
        {
            get
            {
                return ExpressionPropertyDefinition.Get(this);
            }
            set
            {
                ExpressionPropertyDefinition.Set(this, value);
            }
        }

        [MarshalNullable]
        public Gtk.ListItemFactory? Factory
        {
            get
            {
                return FactoryPropertyDefinition.Get(this);
            }
            set
            {
                FactoryPropertyDefinition.Set(this, value);
            }
        }

        [MarshalNullable]
        public Gtk.ListItemFactory? HeaderFactory
        {
            get
            {
                return HeaderFactoryPropertyDefinition.Get(this);
            }
            set
            {
                HeaderFactoryPropertyDefinition.Set(this, value);
            }
        }

        [MarshalNullable]
        public Gtk.ListItemFactory? ListFactory
        {
            get
            {
                return ListFactoryPropertyDefinition.Get(this);
            }
            set
            {
                ListFactoryPropertyDefinition.Set(this, value);
            }
        }

        [MarshalNullable]
        public Gio.ListModel? Model
        {
            get
            {
                return ModelPropertyDefinition.Get(this);
            }
            set
            {
                ModelPropertyDefinition.Set(this, value);
            }
        }

        public Gtk.StringFilterMatchMode SearchMatchMode
        {
            get
            {
                return Gtk.Internal.DropDown.GetSearchMatchMode(Handle.DangerousGetHandle());
            }
            set
            {
                Gtk.Internal.DropDown.SetSearchMatchMode(Handle.DangerousGetHandle(), value);
            }
        }

        /// <summary>
        /// Setting this changes the selection by position, which also changes what SelectedItem
        /// returns.
        /// </summary>
        public uint Selected
        {
            get
            {
                return Gtk.Internal.DropDown.GetSelected(Handle.DangerousGetHandle());
            }
            set
            {
                Gtk.Internal.DropDown.SetSelected(Handle.DangerousGetHandle(), value);
            }
        }

        /// <summary>
        /// Read-only, so the selection can only be changed through Selected or SetSelected.
        /// </summary>
        [MarshalNullable]
        public GObject.Object? SelectedItem
        {
            get
            {
                return SelectedItemPropertyDefinition.Get(this);
            }
        }

        public bool ShowArrow
        {
            get
            {
                return Gtk.Internal.DropDown.GetShowArrow(Handle.DangerousGetHandle());
            }
            set
            {
                Gtk.Internal.DropDown.SetShowArrow(Handle.DangerousGetHandle(), value);
            }
        }

        #endregion
        #region Signals

        /// <summary>
        /// Adding and removing a handler both go through ActivateSignal, so removing one requires
        /// the same delegate instance that was added.
        /// </summary>
        public event GObject.SignalHandler<DropDown> OnActivate
        {
            add => ActivateSignal.Connect(this, value, false);
            remove => ActivateSignal.Disconnect(this, value);
        }
        /// <summary>
        /// Binds the native signal name to the managed event name used by OnActivate.
        /// </summary>
        public static readonly GObject.Signal<DropDown> ActivateSignal = new GObject.Signal<DropDown>(
            "activate",
            "OnActivate"
        );

        #endregion
    }
}
#pragma warning restore GIR1001 // Constructor parameter is missing in gir or not generated
#pragma warning restore CS1591
