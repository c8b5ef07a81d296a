// Stand-in for the Pango binding package: PangoFontFace, one face (Regular, Bold and so on) of a
// font family.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class FontFace : GObject.Object
    {
        protected internal FontFace(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => pango_font_face_get_type();

        [DllImport("Pango")] private static extern nuint pango_font_face_get_type();
    }
}
