// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the wrapper of a GdkDevice.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Device : GObject.Object
    {
        protected internal Device(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_device_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_device_get_type();
    }
}
