// Stand-in for the Gio binding package: GAppInfo, an installed application.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface AppInfo : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => AppInfoHelper.GetGType();
    }

    /// <summary>
    /// The class behind AppInfo for any native GAppInfo.
    /// </summary>
    public class AppInfoHelper : GObject.Object, AppInfo
    {
        protected internal AppInfoHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_app_info_get_type();

        [DllImport("Gio")] private static extern nuint g_app_info_get_type();
    }
}
