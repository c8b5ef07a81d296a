/*
 * Exposes a native GTK window-controls widget to C#; each member passes the raw pointer from
 * Handle to a native call. New, NewWithProperties and the legacy constructor all create the native
 * object, register the wrapper in the instance cache by toggle reference, then sink and drop the
 * reference the native constructor returned. The factory Create path only registers the toggle
 * reference. Side and UseNativeControls call native getters and setters directly, while
 * DecorationLayout goes through its GObject property definition.
 */
using System;

namespace Gtk
{
    /// <summary>
    /// <para>A widget for displaying window buttons.</para>
    /// <para>
    /// Use the <see cref="WindowControls.Side"/> property to specify whether the buttons will be shown on the start or
    /// end of the header bar.
    /// </para>
    /// <para>The button arrangement can be set with <see cref="WindowControls.DecorationLayout"/>.</para>
    /// <para>
    /// Use <see cref="WindowControls.UseNativeControls"/> to use the platform's native minimize, maximize and close buttons.
    /// </para>
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.WindowControlsHandle>]
    public class WindowControls : Widget, Accessible, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, Buildable, ConstraintTarget, GObject.InstanceFactory
    {
        /// <summary>
        /// Constructor used to create the managed instance via factory registration.
        /// </summary>
        protected internal WindowControls(Gtk.Internal.WindowControlsHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Constructs a GObject.Object.
        /// </summary>
        /// <param name="constructArguments">The construction arguments required for initializing properties and constructs.</param>
        [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public WindowControls(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        /// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
        [global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected WindowControls(GObject.CreationData data) : base(data)
        {
        }
        
        /// <summary>
        /// Constructs a Gtk.WindowControls and sets the properties on it.
        /// </summary>
        /// <param name="constructArguments">The properties that were defined in the (generated) constructor.</param>
        /// <returns>A intialized Gtk.WindowControls.</returns>
        public static WindowControls NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // GetGType picks the native type to build, and the returned pointer then gets the same
            // reference handling as New.
            var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
            return CreateInstance(ptr);
        }
        /// <summary>
        /// Wraps the native pointer in a Gtk.WindowControls object.
        /// </summary>
        /// <param name="ptr">The native pointer of the object.</param>
        /// <param name="ownsHandle">True if the C#-object owns the handle and thus is responsible to unref it. Otherwise false.</param>
        /// <returns>A Gtk.WindowControls object.</returns>
        public static new WindowControls NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<WindowControls>(ptr, ownsHandle);
        /// <summary>
        /// Creates a new WindowControls.
        /// </summary>
        /// <param name="side">
        /// The <see cref="PackType"/> of the <see cref="HeaderBar"/>
        /// the controls are placed in.
        /// </param>
        /// <returns>A new <see cref="WindowControls"/> widget.</returns>
        public static WindowControls New(PackType side)
        {
            // side becomes the initial Side value, and CreateInstance takes over the returned
            // pointer.
            var result = Gtk.Internal.WindowControls.New(side);
            return CreateInstance(result);
        }

        /// <summary>
        /// The order matters here. The wrapper is registered by toggle reference first; only then
        /// is the native constructor's floating reference turned into a normal one by RefSink and
        /// released by Unref. That way the native object is already held through the toggle
        /// registration when the constructor's reference goes away.
        /// </summary>
        private static WindowControls CreateInstance(nint ptr)
        {
            var handle = new Gtk.Internal.WindowControlsHandle(ptr);
            var result = new WindowControls(handle);
            GObject.Internal.InstanceCache.AddToggleRef(result);
            GObject.Internal.Object.RefSink(ptr);
            GObject.Internal.Object.Unref(ptr);
            return result;
        }
        
        /// <summary>
        /// The native object is created at once, but the toggle registration and the sink and drop
        /// of the reference are deferred into Setup. Setup receives the managed object, which does
        /// not exist until base(data) has run.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gtk.Internal.WindowControlsHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
            var data = new GObject.CreationData
            {
                Handle = handle,
                Setup = new Action<GObject.Object>((obj) =>
                {
                    // These are the same three steps as in CreateInstance, in the same order, so
                    // both creation paths end with the same reference state.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    var rawHandle = obj.Handle.DangerousGetHandle();
                    GObject.Internal.Object.RefSink(rawHandle);
                    GObject.Internal.Object.Unref(rawHandle);
                })
            };
            return data;
        }

        public static new GObject.Type GetGType()
        {
            return Gtk.Internal.WindowControls.GetGType();
        }
        
        /// <summary>
        /// This path serves pointers wrapped through the instance factory. It registers the toggle
        /// reference but does no RefSink or Unref, so the pointer's existing reference is left as
        /// it is.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownershipTransferred)
        {
            var result = new WindowControls(new Gtk.Internal.WindowControlsHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(result);
            return result;
        }
        [Version("4.14")]
        public new void Announce(string message, AccessibleAnnouncementPriority priority)
        {
            // The using declaration keeps the UTF-8 handle alive across the native call and
            // disposes it when the method returns.
            using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
            Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), messageOwnedHandle, priority);
        }

        [Version("4.22")]
        public new string? GetAccessibleId()
        {
            var result = Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle());
            // ConvertToString turns the native UTF-8 result into a managed string.
            return result.ConvertToString();
        }

        [Version("4.10")]
        public new Accessible? GetAccessibleParent()
        {
            var result = Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle());
            // Passing true marks the returned reference as owned by the wrapper, as ownsHandle
            // means for NewFromPointer. AccessibleHelper is the concrete wrapper type, because
            // Accessible is an interface here.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
        }

        public new AccessibleRole GetAccessibleRole()
        {
            return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
        }

        [Version("4.10")]
        public new ATContext? GetAtContext()
        {
            var result = Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle());
            // The AT context is wrapped with the same ownership flag as the accessible parent
            // above.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(result, true);
        }

        [Version("4.10")]
        public new bool GetBounds(out int x, out int y, out int width, out int height)
        {
            // The native call fills all four out values, and the bool result tells whether the
            // bounds it reported are valid.
            return Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle(), out x, out y, out width, out height);
        }

        [Version("4.10")]
        public new Accessible? GetFirstAccessibleChild()
        {
            var result = Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle());
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
        }

        [Version("4.10")]
        public new Accessible? GetNextAccessibleSibling()
        {
            var result = Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle());
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
        }

        [Version("4.10")]
        public new bool GetPlatformState(AccessiblePlatformState state)
        {
            return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle(), state);
        }

        public new void ResetProperty(AccessibleProperty property)
        {
            Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle(), property);
        }

        public new void ResetRelation(AccessibleRelation relation)
        {
            Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle(), relation);
        }

        public new void ResetState(AccessibleState state)
        {
            Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle(), state);
        }

        [Version("4.10")]
        public new void SetAccessibleParent(Accessible? parent, Accessible? nextSibling)
        {
            // A null argument, or one that is not a GObject.Object, is sent as a null pointer.
            // GC.KeepAlive keeps this wrapper reachable until the native call returns, so its
            // handle cannot be released mid-call.
            Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), (parent as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero, (nextSibling as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
            GC.KeepAlive(this);
        }

        [Version("4.10")]
        public new void UpdateNextAccessibleSibling(Accessible? newSibling)
        {
            // The null-to-pointer conversion and KeepAlive work as in SetAccessibleParent.
            Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle(), (newSibling as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
            GC.KeepAlive(this);
        }

        [Version("4.18")]
        public new void UpdatePlatformState(AccessiblePlatformState state)
        {
            Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle(), state);
        }

        public new string? GetBuildableId()
        {
            var result = Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle());
            // The native identifier string is converted to a managed string.
            return result.ConvertToString();
        }

        /// <summary>
        /// The getter reads the role natively, but the setter goes through Accessible's GObject
        /// property definition rather than a native setter.
        /// </summary>
        public new AccessibleRole AccessibleRole
        {
            get
            {
                return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
            }
            
            set => Accessible.AccessibleRolePropertyDefinition.Set(this, value);
        }
        public string? GetDecorationLayout()
        {
            var result = Gtk.Internal.WindowControls.GetDecorationLayout(Handle.DangerousGetHandle());
            return result.ConvertToString();
        }

        public bool GetEmpty()
        {
            return Gtk.Internal.WindowControls.GetEmpty(Handle.DangerousGetHandle());
        }

        public PackType GetSide()
        {
            return Gtk.Internal.WindowControls.GetSide(Handle.DangerousGetHandle());
        }

        [Version("4.18")]
        public bool GetUseNativeControls()
        {
            return Gtk.Internal.WindowControls.GetUseNativeControls(Handle.DangerousGetHandle());
        }

        public void SetDecorationLayout(string? layout)
        {
            // layout may be null, which is why the nullable string handle type is used here,
            // unlike Announce.
            using var layoutOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(layout);
            Gtk.Internal.WindowControls.SetDecorationLayout(Handle.DangerousGetHandle(), layoutOwnedHandle);
        }

        public void SetSide(PackType side)
        {
            Gtk.Internal.WindowControls.SetSide(Handle.DangerousGetHandle(), side);
        }

        [Version("4.18")]
        public void SetUseNativeControls(bool setting)
        {
            Gtk.Internal.WindowControls.SetUseNativeControls(Handle.DangerousGetHandle(), setting);
        }

        /// <summary>
        /// Both accessors go through the "decoration-layout" GObject property instead of
        /// GetDecorationLayout and SetDecorationLayout above.
        /// </summary>
        public string? DecorationLayout
        {
            get => DecorationLayoutPropertyDefinition.Get(this);
            
            set => DecorationLayoutPropertyDefinition.Set(this, value);
        }
        /// <summary>
        /// Pairs the native property name with the managed name; Get and Set act on the instance
        /// passed to them.
        /// </summary>
        public static readonly GObject.Property<string?, WindowControls> DecorationLayoutPropertyDefinition = new("decoration-layout", "DecorationLayout");

        /// <summary>
        /// This property is read-only and calls the same native getter as GetEmpty.
        /// </summary>
        public bool Empty
        {
            get
            {
                return Gtk.Internal.WindowControls.GetEmpty(Handle.DangerousGetHandle());
            }
        }
        public static readonly GObject.Property<bool, WindowControls> EmptyPropertyDefinition = new("empty", "Empty");

        /// <summary>
        /// Unlike DecorationLayout, both accessors call the native getter and setter directly, the
        /// same ones GetSide and SetSide use.
        /// </summary>
        public PackType Side
        {
            get
            {
                return Gtk.Internal.WindowControls.GetSide(Handle.DangerousGetHandle());
            }
            
            set
            {
                Gtk.Internal.WindowControls.SetSide(Handle.DangerousGetHandle(), value);
            }
        }
        public static readonly GObject.Property<PackType, WindowControls> SidePropertyDefinition = new("side", "Side");

        /// <summary>
        /// Like Side, this property reads and writes through the native calls directly.
        /// </summary>
        public bool UseNativeControls
        {
            get
            {
                return Gtk.Internal.WindowControls.GetUseNativeControls(Handle.DangerousGetHandle());
            }
            
            set
            {
                Gtk.Internal.WindowControls.SetUseNativeControls(Handle.DangerousGetHandle(), value);
            }
        }
        public static readonly GObject.Property<bool, WindowControls> UseNativeControlsPropertyDefinition = new("use-native-controls", "UseNativeControls");
    }
}
