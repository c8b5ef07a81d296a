// Stand-in for the Pango binding package: the PangoLayout object.
using System;

namespace Pango
{
    public class Layout : GObject.Object
    {
        protected internal Layout(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }
}
