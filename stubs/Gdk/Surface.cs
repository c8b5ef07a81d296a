// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkSurface, the onscreen surface
// of a GtkNative.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Surface : GObject.Object
    {
        protected internal Surface(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_surface_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_surface_get_type();
    }
}
