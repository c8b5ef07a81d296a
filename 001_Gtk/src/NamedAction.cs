using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    /// <summary>
    /// A `GtkShortcutAction` that activates an action by its name.
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.NamedActionHandle>]
    public class NamedAction : ShortcutAction, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps an existing handle without changing its reference count.
        /// </summary>
        protected internal NamedAction(Gtk.Internal.NamedActionHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// The native object is created now; the toggle reference comes later from the Setup
        /// callback in CreateLegacy.
        /// </summary>
        [Obsolete(Constants.CreateLegacy)]
        public NamedAction(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [Obsolete(Constants.PreventDerivingAndInstantiatingDirectly)]
        protected NamedAction(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Gets a new <see cref="NamedAction" />, with the type specified in properties created.
        /// This function allows you to specify the properties of the new object.
        /// </summary>
        /// <param name="constructArguments" />
        /// <returns>
        /// The newly created object as <see cref="NamedAction" />.
        /// </returns>
        public static NamedAction NewWithProperties(GObject.ConstructArgument[] constructArguments)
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
        public static new NamedAction NewFromPointer(System.IntPtr ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<NamedAction>(ptr, ownsHandle);
        }

        /// <summary>
        /// Creates a `GtkShortcutAction` that will activate the given action.
        /// </summary>
        /// <param name="name">
        /// The name of the action to activate
        /// </param>
        /// <returns>
        /// a new `GtkShortcutAction`
        /// </returns>
        public static NamedAction New(string name)
        {
            // The UTF-8 handle is disposed when the method returns, so it only has to last through
            // the native call.
            using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            return CreateInstance(Gtk.Internal.NamedAction.New(nameOwnedHandle));
        }

        /// <summary>
        /// The toggle reference is added before the constructor's reference is dropped; the reverse
        /// order could free the object.
        /// </summary>
        static NamedAction CreateInstance(System.IntPtr ptr)
        {
            var newHandle = new Gtk.Internal.NamedActionHandle(ptr);
            var instance = new NamedAction(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var newHandle = new Gtk.Internal.NamedActionHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

            return new GObject.CreationData() {Handle = newHandle, Setup = (GObject.Object obj) =>  {
                GObject.Internal.InstanceCache.AddToggleRef(obj);
                GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
            }};
        }

        /// <summary>Gets the <see cref="GObject.Type" /> corresponding to this instance.</summary>
        public new static GObject.Type GetGType() => Gtk.Internal.NamedAction.GetGType();

        /// <summary>
        /// The incoming reference is kept here, not released as in CreateInstance.
        /// </summary>
        static object GObject.InstanceFactory.Create(System.IntPtr ptr, bool _)
        {
            var newHandle = new Gtk.Internal.NamedActionHandle(ptr);
            var instance = new NamedAction(newHandle);
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        /// <summary>
        /// Returns the name of the action `self` will activate when
        /// the shortcut is triggered
        /// </summary>
        /// <returns>
        /// The name of the action
        /// </returns>
        public string GetActionName()
        {
            // The name can include an argument suffix such as "(argument)", exactly as it was
            // given.
            return Gtk.Internal.NamedAction.GetActionName(Handle.DangerousGetHandle()).ConvertToString();
        }

        /// <summary>
        /// The action that this shortcut will activate.
        /// 
        /// The name may be followed by an argument in the format
        /// `(argument)`, which will set the `GtkShortcutActionInfo`'s
        /// argument when activating the action.
        /// </summary>
        public string? ActionName
        {
            get
            {
                return ActionNamePropertyDefinition.Get(this);
            }
        }

        /// <summary>
        /// "action-name" must match the native property name. The property type is string, while
        /// ActionName is exposed as nullable.
        /// </summary>
        public static readonly GObject.Property<string, Gtk.NamedAction> ActionNamePropertyDefinition = new GObject.Property<string, Gtk.NamedAction>("action-name", "ActionName");
    }
}
