// Stand-in for the GLib binding package: NULL-terminated arrays of UTF-8 strings.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public abstract class Utf8StringArrayNullTerminatedHandle : SafeHandle
    {
        protected Utf8StringArrayNullTerminatedHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public string[] ConvertToStringArray()
        {
            var result = new List<string>();
            for (int i = 0; handle != IntPtr.Zero; i++)
            {
                IntPtr item = Marshal.ReadIntPtr(handle, i * IntPtr.Size);
                if (item == IntPtr.Zero)
                {
                    break;
                }
                result.Add(Marshal.PtrToStringUTF8(item)!);
            }
            return result.ToArray();
        }

        protected override bool ReleaseHandle()
        {
            g_strfreev(handle);
            return true;
        }

        [DllImport("GLib")] private static extern void g_strfreev(IntPtr array);
    }

    public class Utf8StringArrayNullTerminatedOwnedHandle : Utf8StringArrayNullTerminatedHandle
    {
        public Utf8StringArrayNullTerminatedOwnedHandle() : base(true) { }

        public Utf8StringArrayNullTerminatedOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        /// <summary>
        /// A g_malloc'd copy of the strings, which g_strfreev frees.
        /// </summary>
        public static Utf8StringArrayNullTerminatedOwnedHandle Create(string[] strings)
        {
            IntPtr array = Functions.Malloc((nuint)((strings.Length + 1) * IntPtr.Size));
            for (int i = 0; i < strings.Length; i++)
            {
                Marshal.WriteIntPtr(array, i * IntPtr.Size, NullableUtf8StringHandle.Copy(strings[i]));
            }
            Marshal.WriteIntPtr(array, strings.Length * IntPtr.Size, IntPtr.Zero);
            return new Utf8StringArrayNullTerminatedOwnedHandle(array);
        }
    }

    public class Utf8StringArrayNullTerminatedUnownedHandle : Utf8StringArrayNullTerminatedHandle
    {
        public static readonly Utf8StringArrayNullTerminatedUnownedHandle NullHandle = new();

        public Utf8StringArrayNullTerminatedUnownedHandle() : base(false) { }

        protected override bool ReleaseHandle() => true;
    }
}
