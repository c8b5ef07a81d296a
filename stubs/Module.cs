// Stand-in for the binding packages of GLib, GObject, Gio, Gdk, Gsk, Graphene, Pango, Cairo,
// Soup, JavaScriptCore and Adw: maps the library names that their DllImports use to the Debian
// libraries that do the work.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Stubs
{
    internal static class Module
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            NativeLibrary.SetDllImportResolver(typeof(Module).Assembly, Resolve);
        }

        private static IntPtr Resolve(string name, Assembly assembly, DllImportSearchPath? path)
        {
            string? file = name switch
            {
                "GLib" => "libglib-2.0.so.0",
                "GObject" => "libgobject-2.0.so.0",
                "Gio" => "libgio-2.0.so.0",
                "Gtk" or "Gdk" or "Gsk" => "libgtk-4.so.1",
                "Graphene" => "libgraphene-1.0.so.0",
                "Pango" => "libpango-1.0.so.0",
                "Cairo" => "libcairo.so.2",
                "Soup" => "libsoup-3.0.so.0",
                "JavaScriptCore" => "libjavascriptcoregtk-6.0.so.1",
                "Adw" => "libadwaita-1.so.0",
                _ => null
            };
            return file == null ? IntPtr.Zero : NativeLibrary.Load(file, assembly, path);
        }
    }
}
