// Stand-in for the GObject binding package: GValue, the container of typed values that
// properties and signals pass.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public abstract class ValueHandle : SafeHandle
    {
        protected ValueHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    /// <summary>
    /// A GValue of its own: unset and freed on release.
    /// </summary>
    public class ValueOwnedHandle : ValueHandle
    {
        public ValueOwnedHandle() : base(true)
        {
            SetHandle(Marshal.AllocHGlobal(Value.Size));
            for (int i = 0; i < Value.Size; i += 8)
            {
                Marshal.WriteInt64(handle, i, 0);
            }
        }

        protected override bool ReleaseHandle()
        {
            if (Marshal.ReadIntPtr(handle) != IntPtr.Zero)
            {
                Value.g_value_unset(handle);
            }
            Marshal.FreeHGlobal(handle);
            return true;
        }
    }

    /// <summary>
    /// A GValue that native code owns, such as a signal's argument.
    /// </summary>
    public class ValueUnownedHandle : ValueHandle
    {
        public ValueUnownedHandle() : base(false) { }

        public ValueUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}

namespace GObject
{
    public class Value : IDisposable
    {
        /// <summary>
        /// GValue { GType g_type; union data[2]; }.
        /// </summary>
        internal static readonly int Size = IntPtr.Size + 16;

        private const nuint Boolean = 5 << 2, Char = 3 << 2, UChar = 4 << 2, Int = 6 << 2, UInt = 7 << 2,
            Long = 8 << 2, ULong = 9 << 2, Int64 = 10 << 2, UInt64 = 11 << 2, Enum = 12 << 2, Flags = 13 << 2,
            Float = 14 << 2, Double = 15 << 2, String = 16 << 2, Pointer = 17 << 2, Boxed = 18 << 2,
            Param = 19 << 2, ObjectType = 20 << 2, Variant = 21 << 2;

        /// <summary>
        /// An interface type whose prerequisite is GObject holds an object.
        /// </summary>
        private const nuint Interface = 2 << 2;

        public Internal.ValueHandle Handle { get; }

        public Value()
        {
            Handle = new Internal.ValueOwnedHandle();
        }

        public Value(Type type) : this()
        {
            g_value_init(Handle, type.Value);
        }

        public Value(Internal.ValueHandle handle)
        {
            Handle = handle;
        }

        public Value(bool value) : this(new Type(Boolean)) { Set(value); }
        public Value(int value) : this(new Type(Int)) { Set(value); }
        public Value(uint value) : this(new Type(UInt)) { Set(value); }
        public Value(long value) : this(new Type(Int64)) { Set(value); }
        public Value(double value) : this(new Type(Double)) { Set(value); }
        public Value(float value) : this(new Type(Float)) { Set(value); }
        public Value(string? value) : this(new Type(String)) { Set(value); }
        public Value(Object? value) : this(value == null ? Object.GetGType() : Internal.Object.TypeOf(value.Handle)) { Set(value); }

        private IntPtr Ptr => Handle.DangerousGetHandle();

        public Type GetGType() => (nuint)Marshal.ReadIntPtr(Ptr);

        private nuint Fundamental => g_type_fundamental(GetGType().Value);

        /// <summary>
        /// Stores value by the GValue's fundamental type.
        /// </summary>
        public void Set(object? value)
        {
            IntPtr v = Ptr;
            switch (Fundamental)
            {
                case Boolean: g_value_set_boolean(v, Convert.ToBoolean(value)); break;
                case Char: g_value_set_schar(v, Convert.ToSByte(value)); break;
                case UChar: g_value_set_uchar(v, Convert.ToByte(value)); break;
                case Int: g_value_set_int(v, Convert.ToInt32(value)); break;
                case UInt: g_value_set_uint(v, Convert.ToUInt32(value)); break;
                case Long: g_value_set_long(v, (nint)Convert.ToInt64(value)); break;
                case ULong: g_value_set_ulong(v, (nuint)Convert.ToUInt64(value)); break;
                case Int64: g_value_set_int64(v, Convert.ToInt64(value)); break;
                case UInt64: g_value_set_uint64(v, Convert.ToUInt64(value)); break;
                case Enum: g_value_set_enum(v, Convert.ToInt32(value)); break;
                case Flags: g_value_set_flags(v, Convert.ToUInt32(value)); break;
                case Float: g_value_set_float(v, Convert.ToSingle(value)); break;
                case Double: g_value_set_double(v, Convert.ToDouble(value)); break;
                case String: g_value_set_string(v, (string?)value); break;
                case Pointer: g_value_set_pointer(v, PointerOf(value)); break;
                case Boxed when value is string[] strings:
                    // The GValue keeps a copy of the NULL-terminated array (a GStrv).
                    using (var array = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(strings))
                    {
                        g_value_set_boxed(v, array.DangerousGetHandle());
                    }
                    break;
                case Boxed: g_value_set_boxed(v, PointerOf(value)); break;
                case Variant: g_value_set_variant(v, PointerOf(value)); break;
                case ObjectType: g_value_set_object(v, PointerOf(value)); break;
                // An interface-typed value (GListModel) holds an object that implements it.
                case Interface: g_value_set_object(v, PointerOf(value)); break;
                // Other instantiatable fundamental types (GtkExpression) through their value table.
                case var _ when g_type_test_flags(GetGType().Value, Instantiatable): g_value_set_instance(v, PointerOf(value)); break;
                default: throw new NotSupportedException($"A value of type {GetGType()} can't be set");
            }
        }

        private static IntPtr PointerOf(object? value) => value switch
        {
            null => IntPtr.Zero,
            IntPtr ptr => ptr,
            Object obj => obj.Handle.DangerousGetHandle(),
            SafeHandle handle => handle.DangerousGetHandle(),
            _ => (value.GetType().GetProperty("Handle")?.GetValue(value)) switch
            {
                SafeHandle handle => handle.DangerousGetHandle(),
                IntPtr ptr => ptr,
                _ => throw new NotSupportedException($"{value.GetType()} has no native pointer")
            }
        };

        /// <summary>
        /// The value as T, read by the GValue's fundamental type.
        /// </summary>
        public T Extract<T>() => (T)Extract(typeof(T))!;

        public object? Extract(System.Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            IntPtr v = Ptr;
            switch (Fundamental)
            {
                case Boolean: return g_value_get_boolean(v);
                case Char: return Convert.ChangeType(g_value_get_schar(v), type);
                case UChar: return Convert.ChangeType(g_value_get_uchar(v), type);
                case Int: return ToType(g_value_get_int(v), type);
                case UInt: return ToType(g_value_get_uint(v), type);
                case Long: return ToType((long)g_value_get_long(v), type);
                case ULong: return ToType((ulong)g_value_get_ulong(v), type);
                case Int64: return ToType(g_value_get_int64(v), type);
                case UInt64: return ToType(g_value_get_uint64(v), type);
                case Enum: return ToType(g_value_get_enum(v), type);
                case Flags: return ToType(g_value_get_flags(v), type);
                case Float: return ToType(g_value_get_float(v), type);
                case Double: return ToType(g_value_get_double(v), type);
                case String: return Marshal.PtrToStringUTF8(g_value_get_string(v));
                case Param: return new ParamSpec(g_value_get_param(v));
                case Pointer: return FromPointer(g_value_get_pointer(v), type);
                case Boxed when type == typeof(string[]):
                    using (var array = new GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle(g_value_dup_boxed(v)))
                    {
                        return array.IsInvalid ? null : array.ConvertToStringArray();
                    }
                case Boxed: return FromPointer(g_value_get_boxed(v), type, GetGType().Value);
                case Variant: return FromPointer(g_value_get_variant(v), type);
                case ObjectType: return FromPointer(g_value_get_object(v), type);
                case Interface: return FromPointer(g_value_get_object(v), type);
                case var _ when g_type_test_flags(GetGType().Value, Instantiatable): return FromPointer(g_value_peek_pointer(v), type);
                default: throw new NotSupportedException($"A value of type {GetGType()} can't be read");
            }
        }

        private static object ToType(object value, System.Type type)
        {
            if (type.IsEnum)
            {
                return System.Enum.ToObject(type, value);
            }
            return type == typeof(object) ? value : Convert.ChangeType(value, type);
        }

        /// <summary>
        /// A native pointer as T: a wrapper for a GObject class or interface, a new instance
        /// of a class that takes a pointer, or the pointer itself.
        /// </summary>
        private static object? FromPointer(IntPtr ptr, System.Type type, nuint boxedType = 0)
        {
            if (type == typeof(IntPtr) || type == typeof(object))
            {
                return ptr;
            }
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type) || type.IsInterface)
            {
                return Internal.InstanceWrapper.Wrap(ptr, false, type);
            }
            // A boxed record's wrapper copies a borrowed pointer through its (IntPtr, bool) constructor.
            var borrowed = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                new[] { typeof(IntPtr), typeof(bool) });
            if (borrowed != null)
            {
                return borrowed.Invoke(new object[] { ptr, false });
            }
            // One that takes only a handle (Soup.MessageHeaders, GLib.Error) gets an owned handle of a copy.
            var owning = type.GetConstructors().FirstOrDefault(c => c.GetParameters() is [var p] && typeof(SafeHandle).IsAssignableFrom(p.ParameterType));
            if (owning != null && boxedType != 0 && type.GetConstructor(new[] { typeof(IntPtr) }) == null)
            {
                System.Type handleType = owning.GetParameters()[0].ParameterType;
                if (handleType.IsAbstract)
                {
                    handleType = handleType.Assembly.GetType(handleType.FullName![..^"Handle".Length] + "OwnedHandle")!;
                }
                return owning.Invoke(new[] { Activator.CreateInstance(handleType, g_boxed_copy(boxedType, ptr)) });
            }
            return Activator.CreateInstance(type, ptr);
        }

        public void Dispose()
        {
            Handle.Dispose();
        }

        [DllImport("GObject")] internal static extern IntPtr g_value_init(Internal.ValueHandle value, nuint type);
        [DllImport("GObject")] internal static extern void g_value_unset(IntPtr value);
        [DllImport("GObject")] private static extern nuint g_type_fundamental(nuint type);
        [DllImport("GObject")] private static extern void g_value_set_boolean(IntPtr v, bool x);
        [DllImport("GObject")] private static extern bool g_value_get_boolean(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_schar(IntPtr v, sbyte x);
        [DllImport("GObject")] private static extern sbyte g_value_get_schar(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_uchar(IntPtr v, byte x);
        [DllImport("GObject")] private static extern byte g_value_get_uchar(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_int(IntPtr v, int x);
        [DllImport("GObject")] private static extern int g_value_get_int(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_uint(IntPtr v, uint x);
        [DllImport("GObject")] private static extern uint g_value_get_uint(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_long(IntPtr v, nint x);
        [DllImport("GObject")] private static extern nint g_value_get_long(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_ulong(IntPtr v, nuint x);
        [DllImport("GObject")] private static extern nuint g_value_get_ulong(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_int64(IntPtr v, long x);
        [DllImport("GObject")] private static extern long g_value_get_int64(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_uint64(IntPtr v, ulong x);
        [DllImport("GObject")] private static extern ulong g_value_get_uint64(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_enum(IntPtr v, int x);
        [DllImport("GObject")] private static extern int g_value_get_enum(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_flags(IntPtr v, uint x);
        [DllImport("GObject")] private static extern uint g_value_get_flags(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_float(IntPtr v, float x);
        [DllImport("GObject")] private static extern float g_value_get_float(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_double(IntPtr v, double x);
        [DllImport("GObject")] private static extern double g_value_get_double(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_string(IntPtr v, string? x);
        [DllImport("GObject")] private static extern IntPtr g_value_get_string(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_pointer(IntPtr v, IntPtr x);
        [DllImport("GObject")] private static extern IntPtr g_value_get_pointer(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_boxed(IntPtr v, IntPtr x);
        [DllImport("GObject")] private static extern IntPtr g_value_get_boxed(IntPtr v);
        [DllImport("GObject")] private static extern IntPtr g_value_dup_boxed(IntPtr v);
        [DllImport("GObject")] private static extern IntPtr g_boxed_copy(nuint type, IntPtr boxed);
        [DllImport("GObject")] private static extern void g_value_set_variant(IntPtr v, IntPtr x);
        [DllImport("GObject")] private static extern IntPtr g_value_get_variant(IntPtr v);
        [DllImport("GObject")] private static extern void g_value_set_object(IntPtr v, IntPtr x);
        [DllImport("GObject")] private static extern IntPtr g_value_get_object(IntPtr v);
        [DllImport("GObject")] private static extern IntPtr g_value_get_param(IntPtr v);
        private const uint Instantiatable = 1 << 1;
        [DllImport("GObject")] private static extern bool g_type_test_flags(nuint type, uint flags);
        [DllImport("GObject")] private static extern void g_value_set_instance(IntPtr v, IntPtr instance);
        [DllImport("GObject")] private static extern IntPtr g_value_peek_pointer(IntPtr v);
    }
}
