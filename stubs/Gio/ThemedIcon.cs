// Stand-in for the Gio binding package: GThemedIcon, an icon named in the icon theme.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public class ThemedIcon : GObject.Object, Icon
    {
        protected internal ThemedIcon(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_themed_icon_get_type();

        /// <summary>
        /// GIO also has g_themed_icon_new_with_default_fallbacks, which this stub leaves out.
        /// </summary>
        public static ThemedIcon New(string iconname)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<ThemedIcon>(g_themed_icon_new(iconname), true);
        }

        [DllImport("Gio")] private static extern nuint g_themed_icon_get_type();
        [DllImport("Gio")] private static extern IntPtr g_themed_icon_new([MarshalAs(UnmanagedType.LPUTF8Str)] string iconname);
    }
}
