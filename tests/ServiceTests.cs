/*
 * Tests the Linux services against controlled surroundings. Most tests make a Sandbox, which
 * points HOME at a temporary folder, and many set PATH to its bin folder. There, shell scripts
 * named nmcli, gdbus, xdg-settings and after browsers print fixed answers, or write what they were
 * called with to a file that WaitForFile polls. The HTTP test serves compressed bodies from a
 * local HttpListener, and the render browser tests install from, and fail against,
 * Stubs.PlaywrightDownloadServer through Playwright's environment variables.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Welbetor.Utils;
using Xunit;

namespace Welbetor.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// Polls up to 100 times, 50 ms apart (about five seconds), then waits 50 ms more so a
        /// script still writing can finish; a file that never appears gives an empty string, which
        /// fails the comparison instead of throwing.
        /// </summary>
        private static string WaitForFile(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(50);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
        }

        /// <summary>
        /// The expected answer when nmcli gives none: whether any non-loopback interface is up.
        /// </summary>
        private static bool InterfaceUp() => NetworkInterface.GetAllNetworkInterfaces()
            .Any(ni => ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback);

        [Fact]
        public void PlatformIsLinux()
        {
            var platform = new Platform();
            Assert.Equal(PlatformGroup.Linux, platform.GetPlatformGroup());
            Assert.Equal(PluginBridgeGate.Linux, platform.GetPluginBridgeGate());
        }

        [Fact]
        public async Task HttpHandlerReadsGzipAndDeflateBodies()
        {
            using var listener = new HttpListener();
            // Binding to port 0 lets the system pick a free port, which is released and then given
            // to HttpListener.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Serves requests in the background while the listener runs; the path names the
            // encoding, so /gzip answers "plain gzip" compressed with gzip.
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    string encoding = context.Request.Url!.AbsolutePath.Trim('/');
                    var body = new MemoryStream();
                    // Any other path is compressed with ZLibStream, the zlib format that HTTP uses
                    // for deflate; leaveOpen keeps body usable after disposing the compressor,
                    // which flushes the data into it.
                    using (Stream compressor = encoding == "gzip"
                        ? new GZipStream(body, CompressionMode.Compress, true)
                        : new ZLibStream(body, CompressionMode.Compress, true))
                    {
                        compressor.Write(System.Text.Encoding.UTF8.GetBytes("plain " + encoding));
                    }
                    context.Response.AddHeader("Content-Encoding", encoding);
                    await context.Response.OutputStream.WriteAsync(body.ToArray());
                    context.Response.Close();
                }
            });

            // The client uses the program's handler, so getting the plain text back shows that the
            // handler decompresses both encodings.
            using var client = new HttpClient(new HttpHandler().GetMessageHandler());
            Assert.Equal("plain gzip", await client.GetStringAsync($"http://127.0.0.1:{port}/gzip"));
            Assert.Equal("plain deflate", await client.GetStringAsync($"http://127.0.0.1:{port}/deflate"));
        }

        [Fact]
        public async Task NetworkStatusTakesNmcliAnswer()
        {
            using var sandbox = new Sandbox();
            // PATH holds only the sandbox bin, so the script is the only nmcli that can be found.
            sandbox.Set("PATH", sandbox.Bin);
            // The script's output is the whole answer: full gives true, limited gives false.
            sandbox.Command("nmcli", "echo full");
            Assert.True(await new NetworkStatus().HasInternet());
            sandbox.Command("nmcli", "echo limited");
            Assert.False(await new NetworkStatus().HasInternet());
        }

        [Fact]
        public async Task NetworkStatusFallsBackToInterfacesWhenNmcliFails()
        {
            using var sandbox = new Sandbox();
            sandbox.Set("PATH", sandbox.Bin);
            // The script prints an answer but exits with status 8, and the result must then match
            // the interface check.
            sandbox.Command("nmcli", "echo none; exit 8");
            Assert.Equal(InterfaceUp(), await new NetworkStatus().HasInternet());
            // With no nmcli at all, the same interface fallback applies.
            File.Delete(Path.Combine(sandbox.Bin, "nmcli"));
            Assert.Equal(InterfaceUp(), await new NetworkStatus().HasInternet());
        }

        [Fact]
        public async Task NetworkStatusInFlatpakAsksThePortal()
        {
            using var sandbox = new Sandbox();
            sandbox.Set("PATH", sandbox.Bin);
            // With FLATPAK_ID set, the answer follows gdbus even though nmcli still says full.
            sandbox.Set("FLATPAK_ID", "org.example.Welbetor");
            sandbox.Command("nmcli", "echo full");
            sandbox.Command("gdbus", "echo '(uint32 4,)'");
            Assert.True(await new NetworkStatus().HasInternet());
            // The uint32 in gdbus's reply decides the result: the reply with 4 gives true, the one
            // with 1 gives false.
            sandbox.Command("gdbus", "echo '(uint32 1,)'");
            Assert.False(await new NetworkStatus().HasInternet());
            // Without gdbus the Flatpak case gives false, even though nmcli would still say full.
            File.Delete(Path.Combine(sandbox.Bin, "gdbus"));
            Assert.False(await new NetworkStatus().HasInternet());
        }

        /// <summary>
        /// Stand-in browsers that write their name and the arguments they got.
        /// </summary>
        private static void Browsers(Sandbox sandbox, params string[] names)
        {
            foreach (string name in names)
            {
                // Every script overwrites the same opened file, so only the line of the last
                // browser launched is kept; $* joins the arguments with spaces.
                sandbox.Command(name, $"echo \"{name} $*\" > '{sandbox.Root}/opened'");
            }
        }

        [Fact]
        public async Task OpenInBrowserUsesTheDefaultBrowsersExec()
        {
            using var sandbox = new Sandbox();
            sandbox.Set("PATH", sandbox.Bin);
            Browsers(sandbox, "mybrowser", "firefox", "xdg-open");
            // xdg-settings names my.desktop, which is looked up under .local/share/applications in
            // the sandbox HOME.
            sandbox.Command("xdg-settings", "echo my.desktop");
            string apps = Path.Combine(sandbox.Root, ".local/share/applications");
            Directory.CreateDirectory(apps);
            File.WriteAllText(Path.Combine(apps, "my.desktop"),
                $"[Desktop Entry]\nName=My\nExec={sandbox.Bin}/mybrowser --new-window %U\nExec=firefox\n");

            // Only the first Exec line is used, and its %U is replaced by the address, giving
            // mybrowser --new-window followed by the URL.
            await new OpenInBrowser().Open(new Uri("https://example.org/a?b=1"));
            Assert.Equal("mybrowser --new-window https://example.org/a?b=1", WaitForFile(Path.Combine(sandbox.Root, "opened")));
        }

        [Fact]
        public async Task OpenInBrowserFallsBackInOrder()
        {
            using var sandbox = new Sandbox();
            sandbox.Set("PATH", sandbox.Bin);
            string opened = Path.Combine(sandbox.Root, "opened");
            // xdg-settings fails, so no default browser is known and the named browsers are tried
            // in order, with chromium first while it exists.
            sandbox.Command("xdg-settings", "exit 2");
            Browsers(sandbox, "chromium", "brave-browser", "xdg-open");
            await new OpenInBrowser().Open(new Uri("http://example.org/"));
            Assert.Equal("chromium http://example.org/", WaitForFile(opened));

            File.Delete(opened);
            // With chromium and brave-browser gone, the search falls through to xdg-open.
            File.Delete(Path.Combine(sandbox.Bin, "chromium"));
            File.Delete(Path.Combine(sandbox.Bin, "brave-browser"));
            await new OpenInBrowser().Open(new Uri("http://example.org/"));
            Assert.Equal("xdg-open http://example.org/", WaitForFile(opened));
        }

        [Fact]
        public async Task OpenInBrowserIgnoresOtherSchemesAndUsesXdgOpenInFlatpak()
        {
            using var sandbox = new Sandbox();
            sandbox.Set("PATH", sandbox.Bin);
            string opened = Path.Combine(sandbox.Root, "opened");
            Browsers(sandbox, "firefox", "xdg-open");
            await new OpenInBrowser().Open(new Uri("mailto:someone@example.org"));
            await new OpenInBrowser().Open(new Uri("file:///etc/hostname"));
            // mailto and file addresses open nothing; the 300 ms wait gives any launched script
            // time to write before the file is checked.
            Thread.Sleep(300);
            Assert.False(File.Exists(opened));

            // In Flatpak, xdg-open is used even though firefox is on PATH.
            sandbox.Set("FLATPAK_ID", "org.example.Welbetor");
            await new OpenInBrowser().Open(new Uri("https://example.org/"));
            Assert.Equal("xdg-open https://example.org/", WaitForFile(opened));
        }

        [Fact]
        public void RenderBrowserIsInstallableOutsideFlatpakOnly()
        {
            using var sandbox = new Sandbox();
            // The sandbox clears FLATPAK_ID, so Installable is true at first and false once the
            // variable is set.
            Assert.True(new RenderGetDependencies().Installable());
            sandbox.Set("FLATPAK_ID", "org.example.Welbetor");
            Assert.False(new RenderGetDependencies().Installable());
        }

        [Fact]
        public async Task RenderBrowserInstallsFromTheDownloadServerAndUninstalls()
        {
            using var sandbox = new Sandbox();
            using var server = new Stubs.PlaywrightDownloadServer();
            // Playwright's browser folder and download host come from these variables, so the
            // install goes into the sandbox and to the local server; TrimEnd removes the trailing
            // slash of the server address.
            sandbox.Set("PLAYWRIGHT_BROWSERS_PATH", Path.Combine(sandbox.Root, "browsers"));
            sandbox.Set("PLAYWRIGHT_DOWNLOAD_HOST", server.Address.ToString().TrimEnd('/'));
            var dependencies = new RenderGetDependencies();

            Assert.False(dependencies.Installed());
            Assert.True(await dependencies.Install());
            Assert.True(dependencies.Installed());
            Assert.True(RG.CanRender);
            Assert.True(await dependencies.Uninstall());
            Assert.False(dependencies.Installed());
            // After uninstalling, the browsers folder may still exist, but no chromium entry may
            // remain in it.
            Assert.False(Directory.Exists(Path.Combine(sandbox.Root, "browsers")) &&
                Directory.EnumerateFileSystemEntries(Path.Combine(sandbox.Root, "browsers"), "chromium*").Any());
        }

        [Fact]
        public async Task RenderBrowserInstallFailureKeepsItsCause()
        {
            using var sandbox = new Sandbox();
            var server = new Stubs.PlaywrightDownloadServer();
            // The server is disposed before use, so its address no longer serves the download.
            server.Dispose();
            sandbox.Set("PLAYWRIGHT_BROWSERS_PATH", Path.Combine(sandbox.Root, "browsers"));
            sandbox.Set("PLAYWRIGHT_DOWNLOAD_HOST", server.Address.ToString().TrimEnd('/'));

            // The failure surfaces as InvalidOperationException with a fixed message start, and
            // the underlying error is kept as InnerException.
            var error = await Assert.ThrowsAsync<InvalidOperationException>(() => new RenderGetDependencies().Install());
            Assert.StartsWith("Playwright Chromium could not be installed", error.Message);
            Assert.NotNull(error.InnerException);
            // A failed install leaves nothing that counts as installed.
            Assert.False(new RenderGetDependencies().Installed());
        }
    }
}
