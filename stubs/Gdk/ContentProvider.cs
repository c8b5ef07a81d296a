// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkContentProvider, as far as
// the Gtk files name it.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class ContentProvider : GObject.Object
    {
        protected internal ContentProvider(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_content_provider_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_content_provider_get_type();
    }
}
