// Stand-in for the Adw binding package: libadwaita's initialisation and style manager.
using System;
using System.Runtime.InteropServices;

namespace Adw
{
    public static class Functions
    {
        [DllImport("Adw", EntryPoint = "adw_init")]
        public static extern void Init();
    }

    public enum ColorScheme
    {
        Default,
        ForceLight,
        PreferLight,
        PreferDark,
        ForceDark
    }

    public class StyleManager : GObject.Object
    {
        protected internal StyleManager(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => adw_style_manager_get_type();

        public static StyleManager GetDefault()
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<StyleManager>(adw_style_manager_get_default(), false);
        }

        public bool Dark => adw_style_manager_get_dark(Handle);

        public ColorScheme ColorScheme
        {
            get => adw_style_manager_get_color_scheme(Handle);
            set => adw_style_manager_set_color_scheme(Handle, value);
        }

        [DllImport("Adw")] private static extern nuint adw_style_manager_get_type();
        [DllImport("Adw")] private static extern IntPtr adw_style_manager_get_default();
        [DllImport("Adw")] private static extern bool adw_style_manager_get_dark(IntPtr manager);
        [DllImport("Adw")] private static extern ColorScheme adw_style_manager_get_color_scheme(IntPtr manager);
        [DllImport("Adw")] private static extern void adw_style_manager_set_color_scheme(IntPtr manager, ColorScheme scheme);
    }
}
