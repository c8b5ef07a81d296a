// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the GdkTexture object.
using System;

namespace Gdk
{
    public class Texture : GObject.Object, Paintable
    {
        protected internal Texture(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }
}
