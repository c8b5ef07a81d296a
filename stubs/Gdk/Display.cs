// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkDisplay, the connection to a
// window system.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Display : GObject.Object
    {
        protected internal Display(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_display_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_display_get_type();
    }
}
