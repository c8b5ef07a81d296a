// Stand-in for the JavaScriptCore binding package: JSCValue over libjavascriptcoregtk.
using System;
using System.Runtime.InteropServices;

namespace JavaScriptCore
{
    public class Value : GObject.Object
    {
        protected internal Value(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => jsc_value_get_type();

        public string ToStringValue() => Marshal.PtrToStringUTF8(jsc_value_to_string(Handle)) ?? "";

        /// <summary>
        /// A JavaScript string in the context of like.
        /// </summary>
        public static Value NewString(Value like, string value)
        {
            return new Value(jsc_value_new_string(jsc_value_get_context(like.Handle), value), true);
        }

        [DllImport("JavaScriptCore")] private static extern nuint jsc_value_get_type();
        [DllImport("JavaScriptCore")] private static extern IntPtr jsc_value_to_string(IntPtr value);
        [DllImport("JavaScriptCore")] private static extern IntPtr jsc_value_get_context(IntPtr value);
        [DllImport("JavaScriptCore")] private static extern IntPtr jsc_value_new_string(IntPtr context, string value);
    }
}
