// Stand-in for the server that Playwright downloads its browsers from, which this machine
// can't reach. Point PLAYWRIGHT_DOWNLOAD_HOST at Address. Each request for ".../NAME.zip" gets
// an archive of the layout Playwright unpacks: a folder NAME holding the browser's executable,
// a script that hands on to the Chromium that the system has installed.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Stubs
{
    public sealed class PlaywrightDownloadServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public Uri Address { get; }

        public PlaywrightDownloadServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = new Uri($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add(Address.ToString());
            listener.Start();
            _ = Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string name = Path.GetFileName(context.Request.Url!.AbsolutePath);
                if (!name.EndsWith(".zip"))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                byte[] body = Archive(name[..^4]);
                context.Response.ContentType = "application/zip";
                context.Response.ContentLength64 = body.Length;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        }

        /// <summary>
        /// "chrome-linux64" holds "chrome", "chrome-headless-shell-linux64" holds
        /// "chrome-headless-shell": the folder's name less its platform part.
        /// </summary>
        private static byte[] Archive(string folder)
        {
            int platform = folder.LastIndexOf("-linux", StringComparison.Ordinal);
            string executable = platform > 0 ? folder[..platform] : folder;
            using var memory = new MemoryStream();
            using (var zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
            {
                var entry = zip.CreateEntry($"{folder}/{executable}");
                // Unix mode rwxr-xr-x of a regular file, in the upper half of the attributes.
                entry.ExternalAttributes = Convert.ToInt32("100755", 8) << 16;
                using var writer = new StreamWriter(entry.Open());
                writer.Write("#!/bin/sh\nexec chromium \"$@\"\n");
            }
            return memory.ToArray();
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
