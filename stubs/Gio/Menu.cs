// Stand-in for the Gio binding package: GMenu, the menu model that a program fills itself.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public class Menu : MenuModel
    {
        protected internal Menu(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_menu_get_type();

        public static Menu New() => new(g_menu_new(), true);

        public void Append(string? label, string? detailedAction) => g_menu_append(Handle, label, detailedAction);

        [DllImport("Gio")] private static extern nuint g_menu_get_type();
        [DllImport("Gio")] private static extern IntPtr g_menu_new();
        [DllImport("Gio")] private static extern void g_menu_append(IntPtr menu, string? label, string? detailedAction);
    }
}
