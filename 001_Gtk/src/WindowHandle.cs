/*
 * Exposes a native GTK window-handle widget holding at most one child; each call forwards the raw
 * pointer from Handle. New, NewWithProperties and the legacy constructor register a toggle
 * reference in the instance cache, then sink and drop the constructor's floating reference. The
 * factory Create path only registers the toggle reference. The child is reached either through
 * GetChild and SetChild, which call native code directly, or through Child, which uses the "child"
 * GObject property definition.
 */
using System;

namespace Gtk
{
    /// <summary>
    /// <para>Areas of the window that can be dragged.</para>
    /// <para>
    /// A <see cref="WindowHandle"/> widget can be used as a titlebar replacement, possibly
    /// in combination with <see cref="WindowControls"/> widgets. It holds a single child,
    /// set with <see cref="WindowHandle.Child"/>.
    /// </para>
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.WindowHandleHandle>]
    public class WindowHandle : Widget, Accessible, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, Buildable, ConstraintTarget, GObject.InstanceFactory
    {
        /// <summary>
        /// Constructor used to create the managed instance via factory registration.
        /// </summary>
        protected internal WindowHandle(Gtk.Internal.WindowHandleHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Constructs a GObject.Object.
        /// </summary>
        /// <param name="constructArguments">The construction arguments required for initializing properties and constructs.</param>
        [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public WindowHandle(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        /// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
        [global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected WindowHandle(GObject.CreationData data) : base(data)
        {
        }
        
        /// <summary>
        /// Constructs a Gtk.WindowHandle and sets the properties on it.
        /// </summary>
        /// <param name="constructArguments">The properties that were defined in the (generated) constructor.</param>
        /// <returns>A intialized Gtk.WindowHandle.</returns>
        public static WindowHandle NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // GetGType selects the native type, and the new pointer then gets the same reference
            // handling as New.
            var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
            return CreateInstance(ptr);
        }
        /// <summary>
        /// Wraps the native pointer in a Gtk.WindowHandle object.
        /// </summary>
        /// <param name="ptr">The native pointer of the object.</param>
        /// <param name="ownsHandle">True if the C#-object owns the handle and thus is responsible to unref it. Otherwise false.</param>
        /// <returns>A Gtk.WindowHandle object.</returns>
        public static new WindowHandle NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<WindowHandle>(ptr, ownsHandle);
        /// <summary>
        /// Creates a new <see cref="WindowHandle"/>.
        /// </summary>
        /// <returns>the new window handle</returns>
        public new static WindowHandle New()
        {
            var result = Gtk.Internal.WindowHandle.New();
            return CreateInstance(result);
        }

        /// <summary>
        /// Toggle registration must come before RefSink and Unref. Otherwise dropping the
        /// constructor's reference could happen while nothing else holds the native object yet.
        /// </summary>
        private static WindowHandle CreateInstance(nint ptr)
        {
            var handle = new Gtk.Internal.WindowHandleHandle(ptr);
            var result = new WindowHandle(handle);
            GObject.Internal.InstanceCache.AddToggleRef(result);
            GObject.Internal.Object.RefSink(ptr);
            GObject.Internal.Object.Unref(ptr);
            return result;
        }
        
        /// <summary>
        /// The native object is created immediately, but reference handling waits in Setup until
        /// the managed object exists after base(data).
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gtk.Internal.WindowHandleHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
            var data = new GObject.CreationData
            {
                Handle = handle,
                Setup = new Action<GObject.Object>((obj) =>
                {
                    // These are the same steps, in the same order, as CreateInstance.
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
            return Gtk.Internal.WindowHandle.GetGType();
        }
        
        /// <summary>
        /// Pointers wrapped via the factory only get a toggle registration; their existing
        /// reference is not sunk or dropped.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownershipTransferred)
        {
            var result = new WindowHandle(new Gtk.Internal.WindowHandleHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(result);
            return result;
        }
        [Version("4.14")]
        public new void Announce(string message, AccessibleAnnouncementPriority priority)
        {
            // The using declaration disposes the UTF-8 handle at method exit, after the native
            // call is done with it.
            using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
            Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), messageOwnedHandle, priority);
        }

        [Version("4.22")]
        public new string? GetAccessibleId()
        {
            var result = Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle());
            return result.ConvertToString();
        }

        [Version("4.10")]
        public new Accessible? GetAccessibleParent()
        {
            var result = Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle());
            // Passing true means the wrapper owns the returned reference. AccessibleHelper stands
            // in as the concrete type for the Accessible interface.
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
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(result, true);
        }

        [Version("4.10")]
        public new bool GetBounds(out int x, out int y, out int width, out int height)
        {
            // The four out values come from the native call, and the result says whether they are
            // valid.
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
            // Null arguments, or ones that are not GObject.Object instances, become null pointers.
            // KeepAlive holds this wrapper reachable until the native call has returned.
            Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), (parent as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero, (nextSibling as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
            GC.KeepAlive(this);
        }

        [Version("4.10")]
        public new void UpdateNextAccessibleSibling(Accessible? newSibling)
        {
            // The null handling and KeepAlive work as in SetAccessibleParent.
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
            return result.ConvertToString();
        }

        /// <summary>
        /// The role is read natively but written through Accessible's property definition.
        /// </summary>
        public new AccessibleRole AccessibleRole
        {
            get
            {
                return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
            }
            
            set => Accessible.AccessibleRolePropertyDefinition.Set(this, value);
        }
        public Widget? GetChild()
        {
            var result = Gtk.Internal.WindowHandle.GetChild(Handle.DangerousGetHandle());
            // Passing false tells the wrapper it does not own the returned reference, because the
            // native getter keeps it. A null native result gives null.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Widget>(result, false);
        }

        public void SetChild(Widget? child)
        {
            // A null child is sent as a null pointer. Both this wrapper and child are kept alive
            // until the call returns, so neither handle can be released during it.
            Gtk.Internal.WindowHandle.SetChild(Handle.DangerousGetHandle(), (child as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
            GC.KeepAlive(this);
            GC.KeepAlive(child);
        }

        /// <summary>
        /// Child reads and writes the "child" GObject property rather than calling GetChild and
        /// SetChild.
        /// </summary>
        public Widget? Child
        {
            get => ChildPropertyDefinition.Get(this);
            
            set => ChildPropertyDefinition.Set(this, value);
        }
        /// <summary>
        /// Links the native "child" property name to the managed Child name.
        /// </summary>
        public static readonly GObject.Property<Widget?, WindowHandle> ChildPropertyDefinition = new("child", "Child");
    }
}
