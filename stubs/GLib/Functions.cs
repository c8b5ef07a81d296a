// Stand-in for the GLib binding package: libglib's allocator and main loop functions.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public static class Functions
    {
        [DllImport("GLib", EntryPoint = "g_free")]
        public static extern void Free(IntPtr mem);

        [DllImport("GLib", EntryPoint = "g_malloc0")]
        public static extern IntPtr Malloc(nuint size);

        [DllImport("GLib", EntryPoint = "g_malloc0_n")]
        public static extern IntPtr MallocN(nuint count, nuint size);

        [DllImport("GLib", EntryPoint = "g_memdup2")]
        public static extern IntPtr Memdup2(IntPtr mem, nuint size);

        [DllImport("GLib", EntryPoint = "g_main_context_iteration")]
        public static extern bool MainContextIteration(IntPtr context, bool mayBlock);

        [DllImport("GLib", EntryPoint = "g_quark_from_string")]
        public static extern uint QuarkFromString([MarshalAs(UnmanagedType.LPUTF8Str)] string str);
    }

    /// <summary>
    /// Exceptions thrown by managed code that native code called back; they can't unwind through
    /// native frames, so they are raised here instead.
    /// </summary>
    public static class UnhandledException
    {
        public static event EventHandler<Exception>? OnUnhandledException;

        public static void Raise(Exception exception)
        {
            if (OnUnhandledException != null)
            {
                OnUnhandledException(null, exception);
            }
            else
            {
                Console.Error.WriteLine(exception);
            }
        }
    }
}
