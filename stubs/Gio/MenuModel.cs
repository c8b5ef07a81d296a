// Stand-in for the Gio binding package: GMenuModel, a tree of menu items.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public class MenuModel : GObject.Object
    {
        protected internal MenuModel(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_menu_model_get_type();

        [DllImport("Gio")] private static extern nuint g_menu_model_get_type();
    }
}
