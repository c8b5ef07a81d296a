/*
 * Checks that ThemeProvider reports libadwaita's dark state and raises SystemThemeChanged only
 * when that state flips, and no longer after Dispose.
 */
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Xunit;

namespace Welbetor.Tests
{
    public class ThemeProviderTests
    {
        [Fact]
        public void ThemeFollowsLibadwaitasDarkStateUntilDisposed()
        {
            Gui.InProgram(() =>
            {
                var manager = Adw.StyleManager.GetDefault();
                // Forcing light first gives a known start whatever the desktop prefers.
                manager.ColorScheme = Adw.ColorScheme.ForceLight;
                var theme = new ThemeProvider();
                int changes = 0;
                theme.SystemThemeChanged += (_, _) => changes++;
                Assert.False(theme.GetSystemThemeIsDark());

                manager.ColorScheme = Adw.ColorScheme.ForceDark;
                Assert.True(theme.GetSystemThemeIsDark());
                Assert.Equal(1, changes);

                // Still dark, so no event and the count stays at 1.
                manager.ColorScheme = Adw.ColorScheme.PreferDark;
                Assert.True(theme.GetSystemThemeIsDark());
                Assert.Equal(1, changes);

                theme.Dispose();
                manager.ColorScheme = Adw.ColorScheme.ForceLight;
                Assert.Equal(1, changes);
                Assert.False(manager.Dark);
                // Restores the default scheme so later tests see the system's choice.
                manager.ColorScheme = Adw.ColorScheme.Default;
                return Task.CompletedTask;
            });
        }
    }
}
