/*
 * Manages Playwright's Chromium download through RG. Installation is offered only outside Flatpak,
 * install errors are rewrapped, and uninstalling removes the browser files.
 */
using System;
using System.Threading.Tasks;

namespace Welbetor.Linux.Xplat
{
    public class RenderGetDependencies : Utils.IRenderGetDependencies
    {
        public RenderGetDependencies()
        {
        }

        public bool Installable()
        {
            return !Utils.Settings.IsFlatpak;
        }

        public bool Installed()
        {
            return RG.BrowsersInstalled();
        }

        public async Task<bool> Install()
        {
            try
            {
                await RG.InstallBrowsers();
            }
            catch (Exception ex)
            {
                // Any install failure becomes an InvalidOperationException that carries the
                // original message and keeps the original exception as its inner exception, so
                // callers never receive false.
                throw new InvalidOperationException(
                    "Playwright Chromium could not be installed " +
                    ex.Message,
                    ex);
            }
            return true;
        }

        public async Task<bool> Uninstall()
        {
            RG.RemovePlaywrightBrowserFiles();
            return await Task.FromResult(true);
        }
    }
}
