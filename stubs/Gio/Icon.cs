// Stand-in for the Gio binding package: GIcon, an icon that can be loaded or named.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface Icon : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => g_icon_get_type();

        [DllImport("Gio")] private static extern nuint g_icon_get_type();
    }
}
