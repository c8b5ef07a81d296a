// Stand-in for the GLib binding package: a GList that native code hands over.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public class List
    {
        public IntPtr Handle { get; }

        public List(IntPtr handle)
        {
            Handle = handle;
        }
    }
}
