/*
 * Follows the desktop's light or dark preference through libadwaita's default StyleManager and
 * raises SystemThemeChanged when it changes. The constructor subscribes to the manager's property
 * notifications and swallows any failure. If no manager is obtained, the provider reports not-dark
 * and raises no events. Dispose removes the subscription once.
 */
using System;
using Welbetor.Utils;
using Adw;

namespace Welbetor.Linux.Xplat
{
    public class ThemeProvider : IThemeProvider, IDisposable
    {
        private Adw.StyleManager? styleManager;
        private bool disposed;
        
        public event EventHandler? SystemThemeChanged;

        public ThemeProvider()
        {
            try
            {
                // Get the default style manager
                styleManager = Adw.StyleManager.GetDefault();
                
                // Subscribe to notify signal for dark state changes
                if (styleManager != null)
                {
                    styleManager.OnNotify += OnStyleManagerNotify;
                }
            }
            catch (Exception)
            {
            }
        }

        public bool GetSystemThemeIsDark()
        {
            try
            {
                // A missing manager, or any failure reading Dark, is reported as not dark.
                return styleManager?.Dark ?? false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void OnStyleManagerNotify(GObject.Object sender, GObject.Object.NotifySignalArgs args)
        {
            // Check which property changed
            string propertyName = args.Pspec.GetName();
            
            // Notify fires for every property change, so this name check limits the event to
            // changes of the dark flag.
            if (propertyName == "dark")
            {
                SystemThemeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                if (styleManager != null)
                {
                    styleManager.OnNotify -= OnStyleManagerNotify;
                }
                disposed = true;
                GC.SuppressFinalize(this);
            }
        }
    }
}
