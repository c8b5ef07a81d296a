using System;

namespace Gtk
{
    /// <summary>
    /// <para>
    /// Defines a group for <see cref="Window"/> objects to be in.
    /// </para>
    /// <para>
    /// Use <see cref="WindowGroup.AddWindow"/> to add a window to the group and
    /// <see cref="WindowGroup.RemoveWindow"/> to remove it again.
    /// </para>
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.WindowGroupHandle>]
    public class WindowGroup : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Constructor used to create the managed instance via factory registration.
        /// </summary>
        protected internal WindowGroup(Gtk.Internal.WindowGroupHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Constructs a GObject.Object.
        /// </summary>
        /// <param name="constructArguments">The construction arguments required for initializing properties and constructs.</param>
        [global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public WindowGroup(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        /// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
        [global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected WindowGroup(GObject.CreationData data) : base(data)
        {
        }
        
        /// <summary>
        /// Constructs a Gtk.WindowGroup and sets the properties on it.
        /// </summary>
        /// <param name="constructArguments">The properties that were defined in the (generated) constructor.</param>
        /// <returns>A intialized Gtk.WindowGroup.</returns>
        public static WindowGroup NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // Goes through CreateInstance so it gets the same toggle-ref and unref steps as New.
            var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
            return CreateInstance(ptr);
        }

        /// <summary>
        /// Wraps the native pointer in a Gtk.WindowGroup object.
        /// </summary>
        /// <param name="ptr">The native pointer of the object.</param>
        /// <param name="ownsHandle">True if the C#-object owns the handle and thus is responsible to unref it. Otherwise false.</param>
        /// <returns>A Gtk.WindowGroup object.</returns>
        public static new WindowGroup NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<WindowGroup>(ptr, ownsHandle);
        /// <summary>
        /// Returns a new <see cref="WindowGroup"/>.
        /// </summary>
        /// <returns>a new <see cref="WindowGroup"/></returns>
        public new static WindowGroup New()
        {
            var result = Gtk.Internal.WindowGroup.New();
            return CreateInstance(result);
        }

        /// <summary>
        /// A window group is not a widget and starts with an ordinary reference, not a floating
        /// one, so there is no RefSink. The toggle ref is added first, then the creation reference
        /// is dropped. That order leaves the toggle ref as the one keeping the group alive.
        /// </summary>
        private static WindowGroup CreateInstance(nint ptr)
        {
            var handle = new Gtk.Internal.WindowGroupHandle(ptr);
            var result = new WindowGroup(handle);
            GObject.Internal.InstanceCache.AddToggleRef(result);
            GObject.Internal.Object.Unref(ptr);
            return result;
        }
        
        /// <summary>
        /// Called from a constructor initializer, before the managed object exists. The toggle-ref
        /// and unref steps therefore run later in Setup, once the wrapper is built.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gtk.Internal.WindowGroupHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
            var data = new GObject.CreationData
            {
                Handle = handle,
                Setup = new Action<GObject.Object>((obj) =>
                {
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                })
            };
            return data;
        }

        public static new GObject.Type GetGType()
        {
            return Gtk.Internal.WindowGroup.GetGType();
        }
        
        /// <summary>
        /// Wraps a pointer that native code already references. No reference is dropped here.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownershipTransferred)
        {
            var result = new WindowGroup(new Gtk.Internal.WindowGroupHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(result);
            return result;
        }
        /// <summary>
        /// Adds a window to a <see cref="WindowGroup"/>.
        /// </summary>
        /// <param name="window"><see cref="Window"/> to add</param>
        public void AddWindow(Window window)
        {
            // The window must not be null, because its handle is read before the native call.
            Gtk.Internal.WindowGroup.AddWindow(Handle.DangerousGetHandle(), window.Handle.DangerousGetHandle());
        }

        /// <summary>
        /// Removes a window from its <see cref="WindowGroup"/>.
        /// </summary>
        /// <param name="window"><see cref="Window"/> to remove</param>
        public void RemoveWindow(Window window)
        {
            // The window must not be null, because its handle is read before the native call.
            Gtk.Internal.WindowGroup.RemoveWindow(Handle.DangerousGetHandle(), window.Handle.DangerousGetHandle());
        }

    }
}
