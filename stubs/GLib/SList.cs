// Stand-in for the GLib binding package: GSList, the singly linked list that some functions
// return.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public static class SList
    {
        /// <summary>
        /// The data pointers of the list's nodes, GSList { gpointer data; GSList *next; }.
        /// </summary>
        public static IntPtr[] GetData(IntPtr list)
        {
            var result = new List<IntPtr>();
            for (IntPtr node = list; node != IntPtr.Zero; node = Marshal.ReadIntPtr(node, IntPtr.Size))
            {
                result.Add(Marshal.ReadIntPtr(node));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Frees the nodes, not the data they point at.
        /// </summary>
        [DllImport("GLib", EntryPoint = "g_slist_free")]
        public static extern void Free(IntPtr list);
    }
}
