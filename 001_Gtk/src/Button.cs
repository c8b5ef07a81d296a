/*
 * Wraps the native GTK button for .NET code. Static factories and legacy constructors create or
 * adopt a native instance, register the wrapper in the instance cache and settle the floating
 * reference. After that, every method and property forwards to native calls through the handle's
 * raw pointer, including the Accessible, Actionable and Buildable interface members. String
 * arguments are marshalled into UTF-8 handles that live only for the call. Properties and signals
 * go either through native accessors or through the static GObject property and signal definitions
 * declared at the end.
 */
namespace Gtk
{
    using System;
    
    /// <summary>
    /// The handle attribute ties this wrapper to its handle type, and implementing InstanceFactory
    /// gives the wrapper layer a static way to build a Button from a raw pointer.
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.ButtonHandle>]
    public class Button : Widget, Accessible, Actionable, Buildable, ConstraintTarget, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing handle without touching references or the cache; callers such as
        /// CreateInstance and the factory method do the registration afterwards.
        /// </summary>
        protected internal Button(Gtk.Internal.ButtonHandle handle) : 
                base(handle)
        {
        }
        
        /// <summary>
        /// Chains to the CreationData constructor with the result of CreateLegacy, so the native
        /// object already exists before the base constructor runs.
        /// </summary>
        [System.ObsoleteAttribute("Regular C# constructors on native classes will be removed in a future version. " +
            "Please see the linked documentation for more details. It contains scenarios and possible solutions to" +
            " prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public Button(params GObject.ConstructArgument[] constructArguments) : 
                this(Button.CreateLegacy(constructArguments))
        {
        }

        [System.ObsoleteAttribute("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected Button(GObject.CreationData data) : 
                base(data)
        {
        }
        
        /// <summary>
        /// Builds a native object of Button's GType from the given construct arguments, then takes
        /// the same registration path as the other factories.
        /// </summary>
        public static Button NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            return Button.CreateInstance(GObject.Internal.Object.NewWithProperties(Button.GetGType(), constructArguments));
        }
        /// <summary>
        /// Adopts a pointer created elsewhere; ownership is decided by ownsHandle and the wrapping
        /// helper, and no sink or unref is applied here.
        /// </summary>
        public static Button NewFromPointer(System.IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Button>(ptr, ownsHandle);
        }
        public static Button New()
        {
            var result = Gtk.Internal.Button.New();
            return Button.CreateInstance(result);
        }
        public static Button NewFromIconName(string iconName)
        {
            // The UTF-8 handle is disposed at the end of the method, after the native constructor
            // has returned, so it only has to live for the call; the non-nullable handle type is
            // used here, unlike the nullable one in SetActionName.
            using var iconNameUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(iconName);
            var result = Gtk.Internal.Button.NewFromIconName(iconNameUtf8);
            return Button.CreateInstance(result);
        }
        public static Button NewWithLabel(string label)
        {
            using var labelUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(label);
            var result = Gtk.Internal.Button.NewWithLabel(labelUtf8);
            return Button.CreateInstance(result);
        }
        public static Button NewWithMnemonic(string label)
        {
            // Same marshalling as NewWithLabel, with a different native constructor.
            using var labelUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(label);
            var result = Gtk.Internal.Button.NewWithMnemonic(labelUtf8);
            return Button.CreateInstance(result);
        }
        
        /// <summary>
        /// Shared tail of the factories: it wraps the pointer, registers the wrapper in the
        /// instance cache, then applies RefSink and Unref. By GObject rules, for a floating object
        /// RefSink only clears the floating flag and Unref takes one count away, which drops the
        /// constructor's reference. For a non-floating object RefSink adds one count and Unref
        /// removes it, so the pair cancels out.
        /// </summary>
        private static Button CreateInstance(System.IntPtr ptr)
        {
            var result = new Button(new Gtk.Internal.ButtonHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(result);
            GObject.Internal.Object.RefSink(ptr);
            GObject.Internal.Object.Unref(ptr);
            return result;
        }

        /// <summary>
        /// Creates the native object at once but defers cache registration and the sink/unref pair
        /// to Setup. Setup is given the finished wrapper object, so its steps match CreateInstance
        /// but run against obj rather than a local.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gtk.Internal.ButtonHandle(GObject.Internal.Object.NewWithProperties(Button.GetGType(), arguments));
            return new GObject.CreationData
            { 
                Handle = handle, 
                Setup =  (GObject.Object obj) => 
                {
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    // The pointer is read back from the wrapper's handle, which is the one created
                    // above.
                    var ptr = obj.Handle.DangerousGetHandle();
                    GObject.Internal.Object.RefSink(ptr);
                    GObject.Internal.Object.Unref(ptr);
                }
            };
        }
        /// <summary>
        /// The new modifier hides the inherited static GetGType, so Button.GetGType returns the
        /// button type rather than the widget one.
        /// </summary>
        public static new GObject.Type GetGType()
        {
            return Gtk.Internal.Button.GetGType();
        }
        /// <summary>
        /// Used when the wrapper layer builds a Button for an existing pointer; it registers in the
        /// cache like CreateInstance but skips the RefSink and Unref pair.
        /// </summary>
        static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool ownsHandle)
        {
            var result = new Button(new Gtk.Internal.ButtonHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(result);
            return result;
        }
        /// <summary>
        /// The Accessible interface members below pass this widget's pointer to the shared
        /// Accessible native functions, since the button implements that interface.
        /// </summary>
        [Version("4.14")]
        public void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
        {
            using var messageUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
            Gtk.Internal.Accessible.Announce(this.Handle.DangerousGetHandle(), messageUtf8, priority);
        }
        [Version("4.22")]
        public string GetAccessibleId()
        {
            var retval = Gtk.Internal.Accessible.GetAccessibleId(this.Handle.DangerousGetHandle());
            return retval.ConvertToString();
        }
        [Version("4.10")]
        public Gtk.Accessible? GetAccessibleParent()
        {
            // A null native pointer becomes a null result; otherwise the pointer is wrapped as
            // AccessibleHelper with ownership true, so the caller sees only the Accessible
            // interface.
            var retval = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(this.Handle.DangerousGetHandle()), true);
            return retval;
        }
        public Gtk.AccessibleRole GetAccessibleRole()
        {
            return Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
        }
        [Version("4.10")]
        public Gtk.ATContext? GetAtContext()
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(this.Handle.DangerousGetHandle()), true);
        }
        /// <summary>
        /// The boolean result reports whether the four out values hold usable bounds.
        /// </summary>
        [Version("4.10")]
        public bool GetBounds(out int x, out int y, out int width, out int height)
        {
            return Gtk.Internal.Accessible.GetBounds(this.Handle.DangerousGetHandle(), out x, out y, out width, out height);
        }
        [Version("4.10")]
        public Gtk.Accessible? GetFirstAccessibleChild()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(this.Handle.DangerousGetHandle()), true);
        }
        [Version("4.10")]
        public Gtk.Accessible? GetNextAccessibleSibling()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(this.Handle.DangerousGetHandle()), true);
        }
        [Version("4.10")]
        public bool GetPlatformState(Gtk.AccessiblePlatformState state)
        {
            return Gtk.Internal.Accessible.GetPlatformState(this.Handle.DangerousGetHandle(), state);
        }
        public void ResetProperty(Gtk.AccessibleProperty property)
        {
            Gtk.Internal.Accessible.ResetProperty(this.Handle.DangerousGetHandle(), property);
        }
        public void ResetRelation(Gtk.AccessibleRelation relation)
        {
            Gtk.Internal.Accessible.ResetRelation(this.Handle.DangerousGetHandle(), relation);
        }
        public void ResetState(Gtk.AccessibleState state)
        {
            Gtk.Internal.Accessible.ResetState(this.Handle.DangerousGetHandle(), state);
        }
        [Version("4.10")]
        public void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)
        {
            // Null arguments become IntPtr.Zero. Non-null ones are cast to GObject.Object to reach
            // their handle, so any Accessible passed here must be a GObject.Object or the cast
            // throws InvalidCastException.
            Gtk.Internal.Accessible.SetAccessibleParent(this.Handle.DangerousGetHandle(), (parent == null) ? IntPtr.Zero : ((GObject.Object)parent).Handle.DangerousGetHandle(), (nextSibling == null) ? IntPtr.Zero : ((GObject.Object)nextSibling).Handle.DangerousGetHandle());
        }
        [Version("4.10")]
        public void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
        {
            Gtk.Internal.Accessible.UpdateNextAccessibleSibling(this.Handle.DangerousGetHandle(), (newSibling == null) ? IntPtr.Zero : ((GObject.Object)newSibling).Handle.DangerousGetHandle());
        }
        [Version("4.18")]
        public void UpdatePlatformState(Gtk.AccessiblePlatformState state)
        {
            Gtk.Internal.Accessible.UpdatePlatformState(this.Handle.DangerousGetHandle(), state);
        }
        public string? GetActionName()
        {
            var retval = Gtk.Internal.Actionable.GetActionName(this.Handle.DangerousGetHandle());
            return retval.ConvertToString();
        }
        public GLib.Variant? GetActionTargetValue()
        {
            var retval = Gtk.Internal.Actionable.GetActionTargetValue(this.Handle.DangerousGetHandle());
            // An invalid handle means there is no target value and yields null; otherwise the
            // Variant wraps the handle's OwnedCopy result rather than the handle the getter
            // returned.
            return retval.IsInvalid ? null : new GLib.Variant(retval.OwnedCopy());
        }
        public void SetActionName(string? actionName)
        {
            // The nullable handle type lets null through, unlike the non-nullable ones used for
            // labels and icon names.
            using var actionNameUtf8 = GLib.Internal.NullableUtf8StringOwnedHandle.Create(actionName);
            Gtk.Internal.Actionable.SetActionName(this.Handle.DangerousGetHandle(), actionNameUtf8);
        }
        public void SetActionTargetValue(GLib.Variant? targetValue)
        {
            // A null Variant is sent as the null unowned handle, so the native side receives no
            // target.
            Gtk.Internal.Actionable.SetActionTargetValue(this.Handle.DangerousGetHandle(), targetValue?.Handle ?? GLib.Internal.VariantUnownedHandle.NullHandle);
        }
        public void SetDetailedActionName(string detailedActionName)
        {
            using var detailedActionNameUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(detailedActionName);
            Gtk.Internal.Actionable.SetDetailedActionName(this.Handle.DangerousGetHandle(), detailedActionNameUtf8);
        }
        public string? GetBuildableId()
        {
            var retval = Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle());
            return retval.ConvertToString();
        }
        /// <summary>
        /// The getter calls the native function directly, while the setter goes through the
        /// Accessible interface's property definition by name.
        /// </summary>
        public global::Gtk.AccessibleRole AccessibleRole
        {
            get => Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
            set => Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
        }
        /// <summary>
        /// Both accessors use the Actionable property definition rather than the native getter and
        /// setter above.
        /// </summary>
        public string? ActionName
        {
            get => Gtk.Actionable.ActionNamePropertyDefinition.Get(this);
            set => Gtk.Actionable.ActionNamePropertyDefinition.Set(this, value);
        }
        [Version("4.12")]
        public bool GetCanShrink()
        {
            var retval = Gtk.Internal.Button.GetCanShrink(this.Handle.DangerousGetHandle());
            return retval;
        }
        public Gtk.Widget? GetChild()
        {
            // Wrapped with ownership false, unlike the accessible getters, and a null pointer
            // yields null.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(Gtk.Internal.Button.GetChild(this.Handle.DangerousGetHandle()), false);
        }
        public bool GetHasFrame()
        {
            return Gtk.Internal.Button.GetHasFrame(this.Handle.DangerousGetHandle());
        }
        public string? GetIconName()
        {
            var retval = Gtk.Internal.Button.GetIconName(this.Handle.DangerousGetHandle());
            return retval.ConvertToString();
        }
        public string? GetLabel()
        {
            var retval = Gtk.Internal.Button.GetLabel(this.Handle.DangerousGetHandle());
            return retval.ConvertToString();
        }
        public bool GetUseUnderline()
        {
            var retval = Gtk.Internal.Button.GetUseUnderline(this.Handle.DangerousGetHandle());
            return retval;
        }
        [Version("4.12")]
        public void SetCanShrink(bool canShrink)
        {
            Gtk.Internal.Button.SetCanShrink(this.Handle.DangerousGetHandle(), canShrink);
        }
        public void SetChild(Gtk.Widget? child)
        {
            Gtk.Internal.Button.SetChild(this.Handle.DangerousGetHandle(), (child == null) ? IntPtr.Zero : child.Handle.DangerousGetHandle());
        }
        public void SetHasFrame(bool hasFrame)
        {
            Gtk.Internal.Button.SetHasFrame(this.Handle.DangerousGetHandle(), hasFrame);
        }
        public void SetIconName(string iconName)
        {
            using var iconNameUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(iconName);
            Gtk.Internal.Button.SetIconName(this.Handle.DangerousGetHandle(), iconNameUtf8);
        }
        public void SetLabel(string label)
        {
            using var labelUtf8 = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(label);
            Gtk.Internal.Button.SetLabel(this.Handle.DangerousGetHandle(), labelUtf8);
        }
        public void SetUseUnderline(bool useUnderline)
        {
            Gtk.Internal.Button.SetUseUnderline(this.Handle.DangerousGetHandle(), useUnderline);
        }
        /// <summary>
        /// Calls the native accessors directly even though CanShrinkPropertyDefinition exists;
        /// HasFrame and UseUnderline below do the same.
        /// </summary>
        public bool CanShrink
        {
            get => Gtk.Internal.Button.GetCanShrink(this.Handle.DangerousGetHandle());
            set => Gtk.Internal.Button.SetCanShrink(this.Handle.DangerousGetHandle(), value);
        }
        /// <summary>
        /// Child, IconName and Label go through their property definitions, so their reads and
        /// writes use the GObject property names declared at the end.
        /// </summary>
        public Gtk.Widget? Child
        {
            get => Gtk.Button.ChildPropertyDefinition.Get(this);
            set => Gtk.Button.ChildPropertyDefinition.Set(this, value);
        }
        public bool HasFrame
        {
            get => Gtk.Internal.Button.GetHasFrame(this.Handle.DangerousGetHandle());
            set => Gtk.Internal.Button.SetHasFrame(this.Handle.DangerousGetHandle(), value);
        }
        public string? IconName
        {
            get => Gtk.Button.IconNamePropertyDefinition.Get(this);
            set => Gtk.Button.IconNamePropertyDefinition.Set(this, value);
        }
        public string? Label
        {
            get => Gtk.Button.LabelPropertyDefinition.Get(this);
            set => Gtk.Button.LabelPropertyDefinition.Set(this, value);
        }
        public bool UseUnderline
        {
            get => Gtk.Internal.Button.GetUseUnderline(this.Handle.DangerousGetHandle());
            set => Gtk.Internal.Button.SetUseUnderline(this.Handle.DangerousGetHandle(), value);
        }
        /// <summary>
        /// Subscribing connects the handler to the native signal through the static Signal
        /// definition, and unsubscribing disconnects the same delegate, so remove needs the
        /// instance that was added.
        /// </summary>
        public event GObject.SignalHandler<Gtk.Button> OnActivate
        {
            add { ActivateSignal.Connect(this, value); }
            remove { ActivateSignal.Disconnect(this, value); }
        }
        public event GObject.SignalHandler<Gtk.Button> OnClicked
        {
            add { ClickedSignal.Connect(this, value); }
            remove { ClickedSignal.Disconnect(this, value); }
        }
        
        /// <summary>
        /// Each definition pairs the kebab-case GObject property name with the C# member name; the
        /// accessors above that use them rely on these strings matching the native properties.
        /// </summary>
        public static readonly GObject.Property<bool, Button> CanShrinkPropertyDefinition = new GObject.Property<bool, Button>("can-shrink", "CanShrink");
        public static readonly GObject.Property<Widget?, Button> ChildPropertyDefinition = new GObject.Property<Widget?, Button>("child", "Child");
        public static readonly GObject.Property<bool, Button> HasFramePropertyDefinition = new GObject.Property<bool, Button>("has-frame", "HasFrame");
        public static readonly GObject.Property<string?, Button> IconNamePropertyDefinition = new GObject.Property<string?, Button>("icon-name", "IconName");
        public static readonly GObject.Property<string?, Button> LabelPropertyDefinition = new GObject.Property<string?, Button>("label", "Label");
        public static readonly GObject.Property<bool, Button> UseUnderlinePropertyDefinition = new GObject.Property<bool, Button>("use-underline", "UseUnderline");
        /// <summary>
        /// Signal definitions map the native signal names to the event names OnActivate and
        /// OnClicked.
        /// </summary>
        public static readonly GObject.Signal<Button> ActivateSignal = new GObject.Signal<Button>("activate", "OnActivate");
        public static readonly GObject.Signal<Button> ClickedSignal = new GObject.Signal<Button>("clicked", "OnClicked");
    }
}
