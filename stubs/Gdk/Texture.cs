// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkTexture, as far as
// Gtk.CellView names it.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Texture : GObject.Object, Paintable
    {
        protected internal Texture(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_texture_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_texture_get_type();
    }
}
