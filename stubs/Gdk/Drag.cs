// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the wrapper of a GdkDrag.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Drag : GObject.Object
    {
        protected internal Drag(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_drag_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_drag_get_type();
    }
}
