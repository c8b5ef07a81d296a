// Stand-in for the GObject binding package: GType, the interfaces that wrapper classes
// implement, and the data that constructors hand on.
using System;
using System.Runtime.InteropServices;

namespace GObject
{
    /// <summary>
    /// A GType id.
    /// </summary>
    public readonly struct Type : IEquatable<Type>
    {
        public nuint Value { get; }

        public Type(nuint value)
        {
            Value = value;
        }

        /// <summary>
        /// Fundamental types, whose ids GObject fixes (G_TYPE_INT, G_TYPE_STRING).
        /// </summary>
        public static readonly Type Int = new(6 << 2);
        public static readonly Type String = new(16 << 2);

        public static implicit operator Type(nuint value) => new(value);

        public nuint GetValue() => Value;

        public static implicit operator nuint(Type type) => type.Value;

        public string Name => Marshal.PtrToStringUTF8(g_type_name(Value)) ?? "";

        public bool Equals(Type other) => Value == other.Value;

        public override bool Equals(object? obj) => obj is Type other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Name;

        [DllImport("GObject")]
        private static extern IntPtr g_type_name(nuint type);
    }

    /// <summary>
    /// A class or interface whose GType can be asked without an instance.
    /// </summary>
    public interface GTypeProvider
    {
        static abstract Type GetGType();
    }

    /// <summary>
    /// Creates the managed wrapper for a native instance of the implementing class.
    /// </summary>
    public interface InstanceFactory
    {
        static abstract object Create(IntPtr handle, bool ownsHandle);
    }

    /// <summary>
    /// Implemented by every wrapper of a native object and by the interfaces they implement.
    /// </summary>
    public interface NativeObject : GTypeProvider
    {
    }

    /// <summary>
    /// Names the handle class of a wrapper class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class HandleAttribute<T> : Attribute
    {
    }

    /// <summary>
    /// A handle built before the wrapper, and the step that runs once the wrapper exists.
    /// </summary>
    public class CreationData
    {
        public required Internal.ObjectHandle Handle { get; init; }
        public Action<Object>? Setup { get; init; }
    }

    /// <summary>
    /// A property value given at construction.
    /// </summary>
    public class ConstructArgument
    {
        public string Name { get; }
        public Value Value { get; }

        public ConstructArgument(string name, Value value)
        {
            Name = name;
            Value = value;
        }
    }
}
