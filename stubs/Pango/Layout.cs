// Stand-in for the Pango binding package: PangoLayout, a paragraph of laid-out text.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class Layout : GObject.Object
    {
        protected internal Layout(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => pango_layout_get_type();

        public string GetText() => Marshal.PtrToStringUTF8(pango_layout_get_text(Handle)) ?? "";

        [DllImport("Pango")] private static extern nuint pango_layout_get_type();
        [DllImport("Pango")] private static extern IntPtr pango_layout_get_text(IntPtr layout);
    }
}
