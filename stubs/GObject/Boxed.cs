// Stand-in for the GObject binding package: copying and freeing boxed values by their GType.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public static class Boxed
    {
        [DllImport("GObject", EntryPoint = "g_boxed_copy")]
        public static extern IntPtr Copy(nuint type, IntPtr boxed);

        [DllImport("GObject", EntryPoint = "g_boxed_free")]
        public static extern void Free(nuint type, IntPtr boxed);
    }
}
