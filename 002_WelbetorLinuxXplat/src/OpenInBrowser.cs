/*
 * Opens an http or https URI in a browser and ignores other schemes. Inside Flatpak the URI goes
 * straight to xdg-open. Otherwise the default browser's desktop ID comes from xdg-settings, and
 * its Exec= command is looked up in the user, local and system application folders and launched
 * with the URI. If that fails, four fixed browser commands are tried in order, then xdg-open. A
 * launch counts as success once the process starts.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Welbetor.Linux.Xplat
{
    public class OpenInBrowser : Utils.IOpenInBrowser
    {
        public OpenInBrowser()
        {
        }

        public async Task Open(Uri uri)
        {
            // Any other scheme, such as file or mailto, returns silently without launching
            // anything.
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                return;
            }

            if (Utils.Settings.IsFlatpak)
            {
                // Use xdg-open for flatpak which has native portal support
                Process.Start("xdg-open", uri.AbsoluteUri);
                await Task.Yield();
                return;
            }

            string? defaultBrowserExec = await GetDefaultBrowserExec();
            
            if (defaultBrowserExec != null && TryBrowser(defaultBrowserExec, uri.AbsoluteUri))
            {
                return; // Successfully used default browser
            }

            // Fallback browsers
            if (TryBrowser("firefox", uri.AbsoluteUri))
            {
                return;
            }

            if (TryBrowser("google-chrome", uri.AbsoluteUri))
            {
                return;
            }

            if (TryBrowser("chromium", uri.AbsoluteUri))
            {
                return;
            }

            if (TryBrowser("brave-browser", uri.AbsoluteUri))
            {
                return;
            }

            // Last resort
            Process.Start("xdg-open", uri.AbsoluteUri);
            await Task.Yield();
        }

        private async Task<string?> GetDefaultBrowserExec()
        {
            try
            {
                var psi = new ProcessStartInfo
                {
                    FileName = "xdg-settings",
                    Arguments = "get default-web-browser",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };

                using var process = Process.Start(psi);
                if (process == null)
                {
                    return null;
                }

                await process.WaitForExitAsync();

                // A non-zero exit or blank output means no default is known, and the fixed browser
                // list is used instead.
                if (process.ExitCode != 0)
                {
                    return null;
                }

                string desktopId = (await process.StandardOutput.ReadToEndAsync()).Trim();
                
                if (string.IsNullOrEmpty(desktopId))
                {
                    return null;
                }

                return ResolveDesktopExec(desktopId);
            }
            catch
            {
                return null;
            }
        }

        private string? ResolveDesktopExec(string desktopId)
        {
            // Searched from the user folder to the system folder, so a user entry with the same ID
            // takes precedence. A file with no Exec= line moves the search on to the next folder.
            string[] searchPaths =
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                            ".local/share/applications"),
                "/usr/local/share/applications",
                "/usr/share/applications"
            };

            foreach (string basePath in searchPaths)
            {
                string path = Path.Combine(basePath, desktopId);
                
                if (File.Exists(path))
                {
                    foreach (var line in File.ReadLines(path))
                    {
                        if (line.StartsWith("Exec="))
                        {
                            // Only the first Exec= line is read, and the whole command is
                            // kept, e.g. "Exec=/usr/bin/brave --new-window %U" gives
                            // "/usr/bin/brave --new-window %U".
                            string exec = line.Substring(5).Trim();
                            // An empty Exec= value ends the search with null instead of trying the
                            // next folder.
                            return string.IsNullOrEmpty(exec) ? null : exec;
                        }
                    }
                }
            }

            return null;
        }

        private bool TryBrowser(string browser, string url)
        {
            try
            {
                // Splits on spaces with no quote handling: the first token is the program and each
                // later token becomes a separate argument.
                string[] parts = browser.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var psi = new ProcessStartInfo(parts[0]);
                bool urlAdded = false;
                for (int i = 1; i < parts.Length; i++)
                {
                    // Tokens starting with % are field codes. The first %u, %U, %f or %F is
                    // replaced by the URL, and later or other codes are dropped. For example,
                    // "/usr/bin/b --new-window %U" runs /usr/bin/b with "--new-window" and the
                    // URL, while a bare command name gets the URL appended below.
                    if (!parts[i].StartsWith("%"))
                    {
                        psi.ArgumentList.Add(parts[i]);
                    }
                    else if (!urlAdded && (parts[i] == "%u" || parts[i] == "%U" || parts[i] == "%f" || parts[i] == "%F"))
                    {
                        psi.ArgumentList.Add(url);
                        urlAdded = true;
                    }
                }
                if (!urlAdded)
                {
                    psi.ArgumentList.Add(url);
                }
                // Success means only that the process started. A missing executable throws, which
                // yields false so the caller tries the next candidate.
                Process.Start(psi);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
