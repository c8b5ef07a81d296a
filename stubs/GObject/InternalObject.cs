// Stand-in for the GObject binding package: libgobject's object functions.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public static class Object
    {
        [DllImport("GObject", EntryPoint = "g_object_get_type")]
        public static extern nuint GetGType();

        [DllImport("GObject", EntryPoint = "g_object_ref")]
        public static extern IntPtr Ref(IntPtr obj);

        [DllImport("GObject", EntryPoint = "g_object_ref_sink")]
        public static extern IntPtr RefSink(IntPtr obj);

        [DllImport("GObject", EntryPoint = "g_object_unref")]
        public static extern void Unref(IntPtr obj);

        [DllImport("GObject", EntryPoint = "g_object_is_floating")]
        public static extern bool IsFloating(IntPtr obj);

        [DllImport("GObject", EntryPoint = "g_object_new_with_properties")]
        private static extern IntPtr NewWithProperties(nuint type, uint nProperties, IntPtr[] names, IntPtr values);

        /// <summary>
        /// A new instance of type with the given property values.
        /// </summary>
        public static IntPtr NewWithProperties(Type type, ConstructArgument[] arguments)
        {
            int size = Value.Size;
            var names = new IntPtr[arguments.Length];
            IntPtr values = Marshal.AllocHGlobal(Math.Max(1, size * arguments.Length));
            try
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    names[i] = Marshal.StringToCoTaskMemUTF8(arguments[i].Name);
                    byte[] bytes = new byte[size];
                    Marshal.Copy(arguments[i].Value.Handle.DangerousGetHandle(), bytes, 0, size);
                    Marshal.Copy(bytes, 0, values + i * size, size);
                }
                return NewWithProperties(type.Value, (uint)arguments.Length, names, values);
            }
            finally
            {
                foreach (IntPtr name in names)
                {
                    Marshal.FreeCoTaskMem(name);
                }
                Marshal.FreeHGlobal(values);
            }
        }

        /// <summary>
        /// Takes over the reference that ptr carries: a floating one is sunk first.
        /// </summary>
        internal static void TakeOver(IntPtr ptr)
        {
            if (IsFloating(ptr))
            {
                RefSink(ptr);
            }
            Unref(ptr);
        }

        /// <summary>
        /// The GType of an instance: the first field of its class structure.
        /// </summary>
        internal static nuint TypeOf(IntPtr instance) => (nuint)Marshal.ReadIntPtr(Marshal.ReadIntPtr(instance));
    }
}
