// Stand-in for the GLib binding package: a GList that native code returned.
using System;

namespace GLib
{
    /// <summary>
    /// The first node of a native GList, as the returning function gave it.
    /// </summary>
    public class List
    {
        public IntPtr Handle { get; }

        public List(IntPtr handle)
        {
            Handle = handle;
        }
    }
}
