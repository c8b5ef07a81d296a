// Stand-in for the Gio binding package: the raw GListModel calls over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio.Internal
{
    public static class ListModel
    {
        [DllImport("Gio", EntryPoint = "g_list_model_get_item")]
        public static extern IntPtr GetItem(IntPtr list, uint position);

        [DllImport("Gio", EntryPoint = "g_list_model_get_item_type")]
        public static extern nuint GetItemType(IntPtr list);

        [DllImport("Gio", EntryPoint = "g_list_model_get_n_items")]
        public static extern uint GetNItems(IntPtr list);

        [DllImport("Gio", EntryPoint = "g_list_model_get_object")]
        public static extern IntPtr GetObject(IntPtr list, uint position);

        [DllImport("Gio", EntryPoint = "g_list_model_items_changed")]
        public static extern void ItemsChanged(IntPtr list, uint position, uint removed, uint added);
    }
}
