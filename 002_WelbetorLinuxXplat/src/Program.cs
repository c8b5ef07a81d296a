/*
 * Starts the Linux build. A GTK application initialises libadwaita on startup. On each activation
 * it registers the Linux implementations of the shared services, then opens and shows a titled
 * main window.
 */
using Welbetor.Utils;

namespace Welbetor.Linux.Xplat
{
    /// <summary>
    /// The Linux start: a GTK application whose activation opens the main window and hands the
    /// Linux services to Welbetor.Utils.
    /// </summary>
    public static class Program
    {
        public static Gtk.Window? MainWindow { get; private set; }

        public static int Main(string[] args)
        {
            // NonUnique makes each launch run as its own process instead of handing activation to
            // an instance that is already running.
            var application = Gtk.Application.New("org.example.Welbetor", Gio.ApplicationFlags.NonUnique);
            application.OnStartup += (_, _) => Adw.Functions.Init();
            application.OnActivate += (_, _) => Activate(application);
            return application.Run(args);
        }

        public static void Activate(Gtk.Application application)
        {
            // Activate runs on every activation, so a second activation replaces every service and
            // MainWindow with new instances. The services are set before the window is created.
            Services.Platform = new Platform();
            Services.FileSaveDialogue = new FileSaveDialogue();
            Services.HttpHandler = new HttpHandler();
            Services.NetworkStatus = new NetworkStatus();
            Services.OpenInBrowser = new OpenInBrowser();
            Services.RenderGetDependencies = new RenderGetDependencies();
            Services.ThemeProvider = new ThemeProvider();
            Services.UserLicense = new UserLicense();

            MainWindow = Gtk.ApplicationWindow.New(application);
            MainWindow.SetTitle("WelbeTor");
            MainWindow.SetDefaultSize(800, 600);
            MainWindow.Present();
        }
    }
}
