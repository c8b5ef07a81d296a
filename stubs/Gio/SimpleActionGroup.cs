// Stand-in for the Gio binding package: GSimpleActionGroup over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public class SimpleActionGroup : GObject.Object, ActionGroup, ActionMap
    {
        protected internal SimpleActionGroup(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_simple_action_group_get_type();

        public static SimpleActionGroup New() => new SimpleActionGroup(g_simple_action_group_new(), true);

        [DllImport("Gio")] private static extern nuint g_simple_action_group_get_type();
        [DllImport("Gio")] private static extern IntPtr g_simple_action_group_new();
    }
}
