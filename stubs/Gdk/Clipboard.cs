// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkClipboard, as far as
// Gtk.TextBuffer's clipboard members name it.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Clipboard : GObject.Object
    {
        protected internal Clipboard(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_clipboard_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_clipboard_get_type();
    }
}
