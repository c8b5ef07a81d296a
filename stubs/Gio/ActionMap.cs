// Stand-in for the Gio binding package: the GActionMap interface over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface ActionMap : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => g_action_map_get_type();

        void AddAction(Action action) => g_action_map_add_action(((GObject.Object)this).Handle, ((GObject.Object)action).Handle);

        [DllImport("Gio")] private static extern nuint g_action_map_get_type();
        [DllImport("Gio")] private static extern void g_action_map_add_action(IntPtr map, IntPtr action);
    }
}
