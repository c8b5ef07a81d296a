/*
 * Checks for, installs and removes the Chromium browser that Playwright uses for rendering. All
 * three work in one browsers folder, which is resolved from the environment each time it is read.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Welbetor
{
    /// <summary>
    /// The rendering browser: Playwright's Chromium, installed into Playwright's browser folder
    /// (PLAYWRIGHT_BROWSERS_PATH, else ~/.cache/ms-playwright).
    /// </summary>
    public static class RG
    {
        /// <summary>
        /// CanRender is recomputed on each read, so every read goes to the file system.
        /// </summary>
        public static bool CanRender => BrowsersInstalled();

        private static string BrowsersPath
        {
            get
            {
                string? path = Environment.GetEnvironmentVariable("PLAYWRIGHT_BROWSERS_PATH");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cache", "ms-playwright")
                    : path;
            }
        }

        /// <summary>
        /// Playwright writes INSTALLATION_COMPLETE into a browser's folder once it is unpacked.
        /// </summary>
        public static bool BrowsersInstalled()
        {
            // A single finished chromium-* folder is enough. A folder without the marker file,
            // such as one left by an interrupted install, does not count.
            return Directory.Exists(BrowsersPath) &&
                Directory.GetDirectories(BrowsersPath, "chromium-*")
                    .Any(dir => File.Exists(Path.Combine(dir, "INSTALLATION_COMPLETE")));
        }

        public static async Task InstallBrowsers()
        {
            // The Playwright command line runs in-process on a pool thread so the caller is not
            // blocked. A non-zero exit code is turned into an exception.
            int exitCode = await Task.Run(() => Microsoft.Playwright.Program.Main(new[] { "install", "chromium" }));
            if (exitCode != 0)
            {
                throw new Exception($"playwright install exited with code {exitCode}");
            }
        }

        public static void RemovePlaywrightBrowserFiles()
        {
            if (Directory.Exists(BrowsersPath))
            {
                // This deletes the whole folder recursively, so every browser installed there is
                // removed, not only Chromium. A path set through PLAYWRIGHT_BROWSERS_PATH is
                // deleted as given.
                Directory.Delete(BrowsersPath, true);
            }
        }
    }
}
