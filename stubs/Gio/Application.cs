// Stand-in for the Gio binding package: GApplication over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    /// <summary>
    /// Only two GApplicationFlags members are defined in this stub, while GIO also defines others
    /// such as IsService, HandlesOpen and HandlesCommandLine.
    /// </summary>
    [Flags]
    public enum ApplicationFlags : uint
    {
        DefaultFlags = 0,
        NonUnique = 1 << 5
    }

    public class Application : GObject.Object
    {
        protected internal Application(GObject.Internal.ObjectHandle handle) : base(handle) { }

        protected internal Application(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_application_get_type();

        /// <summary>
        /// Runs the main loop until the application quits; returns its exit status.
        /// </summary>
        public int Run(string[]? args)
        {
            string[] argv = new[] { AppDomain.CurrentDomain.FriendlyName };
            if (args != null)
            {
                argv = [.. argv, .. args];
            }
            return g_application_run(Handle, argv.Length, argv);
        }

        public void Quit() => g_application_quit(Handle);

        public static readonly GObject.Signal<Application> ActivateSignal = new("activate", "OnActivate");
        public static readonly GObject.Signal<Application> StartupSignal = new("startup", "OnStartup");

        public event GObject.SignalHandler<Application> OnActivate
        {
            add => ActivateSignal.Connect(this, value);
            remove => ActivateSignal.Disconnect(this, value);
        }

        public event GObject.SignalHandler<Application> OnStartup
        {
            add => StartupSignal.Connect(this, value);
            remove => StartupSignal.Disconnect(this, value);
        }

        [DllImport("Gio")] private static extern nuint g_application_get_type();
        [DllImport("Gio")] private static extern int g_application_run(IntPtr application, int argc, string[] argv);
        [DllImport("Gio")] private static extern void g_application_quit(IntPtr application);
    }
}
