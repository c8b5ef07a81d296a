// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskRenderer, which draws a
// GtkNative's surface.
using System;
using System.Runtime.InteropServices;

namespace Gsk
{
    public class Renderer : GObject.Object
    {
        protected internal Renderer(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gsk_renderer_get_type();

        [DllImport("Gsk")] private static extern nuint gsk_renderer_get_type();
    }
}
