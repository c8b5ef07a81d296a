// Stand-in for the GObject binding package: the managed wrapper for a native pointer, the one
// that exists or a new one of the most derived registered class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    /// <summary>
    /// Managed classes by GType, as registered at start or met when a class is wrapped.
    /// </summary>
    public static class TypeDictionary
    {
        private static readonly Dictionary<nuint, System.Type> ByGType = new();
        private static readonly Dictionary<System.Type, Type> ByType = new();

        public static void Add(System.Type type, Type gtype)
        {
            lock (ByGType)
            {
                ByGType.TryAdd(gtype.Value, type);
                ByType[type] = gtype;
            }
        }

        /// <summary>
        /// The GType of a managed class: registered, else from its static GetGType.
        /// </summary>
        public static Type GetGType(System.Type type)
        {
            lock (ByGType)
            {
                if (ByType.TryGetValue(type, out Type gtype))
                {
                    return gtype;
                }
            }
            var method = type.GetMethod("GetGType", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, System.Type.EmptyTypes)
                ?? throw new InvalidOperationException($"{type} has no GetGType");
            object result = method.Invoke(null, null)!;
            Type found = result is Type t ? t : new Type((nuint)result);
            Add(type, found);
            return found;
        }

        internal static System.Type? Get(nuint gtype)
        {
            lock (ByGType)
            {
                return ByGType.TryGetValue(gtype, out System.Type? type) ? type : null;
            }
        }
    }

    public static class InstanceWrapper
    {
        public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) where T : class
        {
            return WrapNullableHandle<T>(handle, ownsHandle)
                ?? throw new NullReferenceException($"A null pointer was given for {typeof(T)}");
        }

        /// <summary>
        /// A helper class (SelectionModelHelper) stands for its interface: the wrapper that exists
        /// for handle, or one of the registered class that implements it, comes back as it is,
        /// though T names the helper (the call sites cast the result to the interface at once).
        /// </summary>
        public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : class
        {
            System.Type? standsFor = HelperOf<T>.StandsFor;
            object? wrapper = Wrap(handle, ownsHandle, standsFor ?? typeof(T));
            return wrapper is T || standsFor == null ? (T?)wrapper : System.Runtime.CompilerServices.Unsafe.As<T>(wrapper);
        }

        /// <summary>
        /// The interface that T stands for if T is its helper class, looked up once for each T.
        /// </summary>
        private static class HelperOf<T>
        {
            public static readonly System.Type? StandsFor = typeof(T).GetInterfaces().FirstOrDefault(i => i.FullName + "Helper" == typeof(T).FullName);
        }

        /// <summary>
        /// The wrapper that exists for handle, else a new one of the most derived class that
        /// is registered for its native type and fits requested. With ownsHandle the wrapper
        /// takes over the reference that handle carries.
        /// </summary>
        public static object? Wrap(IntPtr handle, bool ownsHandle, System.Type requested)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            if (InstanceCache.TryGetObject(handle, out GObject.Object? existing) && requested.IsInstanceOfType(existing))
            {
                if (ownsHandle)
                {
                    Object.TakeOver(handle);
                }
                return existing;
            }

            System.Type type = Resolve(Object.TypeOf(handle), requested);
            var created = (GObject.Object)Create(type, handle, ownsHandle);
            if (ownsHandle && created.Handle.OwnsReference == null)
            {
                Object.TakeOver(handle);
            }
            return created;
        }

        private static System.Type Resolve(nuint gtype, System.Type requested)
        {
            for (nuint t = gtype; t != 0; t = g_type_parent(t))
            {
                System.Type? type = TypeDictionary.Get(t);
                if (type != null && requested.IsAssignableFrom(type) && !type.IsAbstract)
                {
                    return type;
                }
            }
            if (requested.IsInterface || requested.IsAbstract)
            {
                return requested.Assembly.GetType(requested.FullName + "Helper")
                    ?? throw new InvalidOperationException($"No class to wrap {requested}");
            }
            return requested;
        }

        /// <summary>
        /// Through the class's own InstanceFactory, else its (IntPtr, bool) constructor.
        /// </summary>
        private static object Create(System.Type type, IntPtr handle, bool ownsHandle)
        {
            if (typeof(GObject.InstanceFactory).IsAssignableFrom(type))
            {
                var map = type.GetInterfaceMap(typeof(GObject.InstanceFactory));
                MethodInfo create = map.TargetMethods[0];
                if (create.DeclaringType == type)
                {
                    return create.Invoke(null, new object[] { handle, ownsHandle })!;
                }
            }
            var constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                new[] { typeof(IntPtr), typeof(bool) })
                ?? throw new InvalidOperationException($"{type} can't wrap a native pointer");
            return constructor.Invoke(new object[] { handle, ownsHandle });
        }

        [DllImport("GObject")]
        private static extern nuint g_type_parent(nuint type);
    }

    /// <summary>
    /// The older name of InstanceWrapper.
    /// </summary>
    public static class ObjectWrapper
    {
        public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) where T : class
            => InstanceWrapper.WrapHandle<T>(handle, ownsHandle);

        public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : class
            => InstanceWrapper.WrapNullableHandle<T>(handle, ownsHandle);
    }
}
