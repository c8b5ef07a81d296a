// Stand-in for the Pango binding package: PangoFontMap, the set of fonts that can be rendered.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class FontMap : GObject.Object
    {
        protected internal FontMap(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => pango_font_map_get_type();

        [DllImport("Pango")] private static extern nuint pango_font_map_get_type();
    }
}
