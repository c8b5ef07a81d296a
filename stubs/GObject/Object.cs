// Stand-in for the GObject binding package: the wrapper of a GObject instance.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GObject
{
    public class Object : IDisposable, NativeObject, InstanceFactory
    {
        private readonly List<(string Signal, Delegate Handler, ulong Id)> handlers = new();

        public Internal.ObjectHandle Handle { get; }

        /// <summary>
        /// A handle made with an ownership flag gets its toggle reference here, taking over the
        /// pointer's reference when it is owned; one made without is set up by its creator.
        /// </summary>
        protected internal Object(Internal.ObjectHandle handle)
        {
            Handle = handle;
            if (handle.OwnsReference is bool owns)
            {
                Internal.InstanceCache.AddToggleRef(this);
                if (owns)
                {
                    Internal.Object.TakeOver(handle.DangerousGetHandle());
                }
            }
        }

        protected Object(CreationData data) : this(data.Handle)
        {
            data.Setup?.Invoke(this);
        }

        protected internal Object(IntPtr ptr, bool ownedRef) : this(new Internal.ObjectHandle(ptr, ownedRef))
        {
        }

        /// <summary>
        /// A new native instance of this class's registered GType with the given properties.
        /// </summary>
        protected internal Object(bool owned, ConstructArgument[] constructArguments)
        {
            var gtype = Internal.TypeDictionary.GetGType(GetType());
            Handle = new Internal.ObjectHandle(Internal.Object.NewWithProperties(gtype, constructArguments), owned);
            Internal.InstanceCache.AddToggleRef(this);
            if (owned)
            {
                Internal.Object.TakeOver(Handle.DangerousGetHandle());
            }
        }

        /// <summary>
        /// A new native instance whose reference the wrapper takes over.
        /// </summary>
        protected Object(params ConstructArgument[] constructArguments) : this(true, constructArguments)
        {
        }

        public static Type GetGType() => Internal.Object.GetGType();

        static object InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new Object(handle, ownsHandle);

        public static Object NewWithProperties(ConstructArgument[] constructArguments)
        {
            return new Object(Internal.Object.NewWithProperties(GetGType(), constructArguments), true);
        }

        /// <summary>
        /// The property's current value, read through a GValue of the property's type.
        /// </summary>
        public T GetProperty<T>(string name)
        {
            using var value = new Value(FindProperty(name).ValueType);
            g_object_get_property(Handle, name, value.Handle);
            return value.Extract<T>();
        }

        public void SetProperty<T>(string name, T value)
        {
            using var gvalue = new Value(FindProperty(name).ValueType);
            gvalue.Set(value);
            g_object_set_property(Handle, name, gvalue.Handle);
        }

        private ParamSpec FindProperty(string name)
        {
            IntPtr pspec = g_object_class_find_property(Marshal.ReadIntPtr(Handle), name);
            if (pspec == IntPtr.Zero)
            {
                throw new ArgumentException($"{Internal.Object.TypeOf(Handle)} has no property {name}");
            }
            return new ParamSpec(pspec);
        }

        internal void AddHandler(string signal, Delegate handler, ulong id)
        {
            lock (handlers)
            {
                handlers.Add((signal, handler, id));
            }
        }

        internal void RemoveHandler(string signal, Delegate handler)
        {
            lock (handlers)
            {
                int index = handlers.FindLastIndex(h => h.Signal == signal && h.Handler.Equals(handler));
                if (index >= 0)
                {
                    Closures.Disconnect(Handle, handlers[index].Id);
                    handlers.RemoveAt(index);
                }
            }
        }

        public static readonly Signal<Object, NotifySignalArgs> NotifySignal = new("notify", "OnNotify");

        public event SignalHandler<Object, NotifySignalArgs> OnNotify
        {
            add => NotifySignal.Connect(this, value);
            remove => NotifySignal.Disconnect(this, value);
        }

        public sealed class NotifySignalArgs : SignalArgs
        {
            public ParamSpec Pspec => Extract<ParamSpec>(Args[1]);
        }

        public void Dispose()
        {
            Handle.Dispose();
            GC.SuppressFinalize(this);
        }

        [DllImport("GObject")]
        private static extern IntPtr g_object_class_find_property(IntPtr klass, string name);

        [DllImport("GObject")]
        private static extern void g_object_get_property(IntPtr obj, string name, Internal.ValueHandle value);

        [DllImport("GObject")]
        private static extern void g_object_set_property(IntPtr obj, string name, Internal.ValueHandle value);
    }

    public class InitiallyUnowned : Object
    {
        protected internal InitiallyUnowned(Internal.ObjectHandle handle) : base(handle) { }

        protected InitiallyUnowned(CreationData data) : base(data) { }

        protected internal InitiallyUnowned(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        protected InitiallyUnowned(params ConstructArgument[] constructArguments) : base(constructArguments) { }

        public static new Type GetGType() => g_initially_unowned_get_type();

        [DllImport("GObject")]
        private static extern nuint g_initially_unowned_get_type();
    }

    /// <summary>
    /// A GParamSpec, which the class it belongs to keeps alive.
    /// </summary>
    public class ParamSpec
    {
        public IntPtr Handle { get; }

        public ParamSpec(IntPtr handle)
        {
            Handle = handle;
        }

        public string GetName() => Marshal.PtrToStringUTF8(g_param_spec_get_name(Handle)) ?? "";

        /// <summary>
        /// GParamSpec { GTypeInstance; const gchar *name; GParamFlags flags; GType value_type; }.
        /// </summary>
        internal Type ValueType => (nuint)Marshal.ReadIntPtr(Handle, 3 * IntPtr.Size);

        [DllImport("GObject")]
        private static extern IntPtr g_param_spec_get_name(IntPtr pspec);
    }
}
