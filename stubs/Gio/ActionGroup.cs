// Stand-in for the Gio binding package: the GActionGroup interface over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface ActionGroup : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => ActionGroupHelper.GetGType();
    }

    /// <summary>
    /// The class behind ActionGroup for any native GActionGroup.
    /// </summary>
    public class ActionGroupHelper : GObject.Object, ActionGroup
    {
        protected internal ActionGroupHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_action_group_get_type();

        [DllImport("Gio")] private static extern nuint g_action_group_get_type();
    }
}
