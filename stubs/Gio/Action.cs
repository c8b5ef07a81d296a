// Stand-in for the Gio binding package: the GAction interface over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface Action : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => g_action_get_type();

        [DllImport("Gio")] private static extern nuint g_action_get_type();
    }
}
