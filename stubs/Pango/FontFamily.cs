// Stand-in for the Pango binding package: PangoFontFamily, a family of faces (Sans, Serif and so on).
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class FontFamily : GObject.Object
    {
        protected internal FontFamily(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => pango_font_family_get_type();

        public string GetName() => Marshal.PtrToStringUTF8(pango_font_family_get_name(Handle)) ?? "";

        [DllImport("Pango")] private static extern nuint pango_font_family_get_type();
        [DllImport("Pango")] private static extern IntPtr pango_font_family_get_name(IntPtr self);
    }
}
