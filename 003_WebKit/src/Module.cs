namespace WebKit
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The WebKit side's initialisation: once the library names resolve, it registers the
    /// engine's classes, so that wrappers of WebKit objects come back as their own classes.
    /// </summary>
    internal static class Module
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            Gtk.Module.Initialize();
            WebKit.Internal.TypeRegistration.RegisterTypes();
        }
    }
}
