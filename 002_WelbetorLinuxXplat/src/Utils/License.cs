using System;
using System.IO;

namespace Welbetor.Utils
{
    /// <summary>
    /// The licence held on this machine. No licence verification ships with this build, so no
    /// local licence is valid and the level is the lowest one.
    /// </summary>
    public static class LocalLicense
    {
        private static readonly TimeSpan NagInterval = TimeSpan.FromDays(7);

        internal static string Folder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "welbetor");

        public static UserLicenseLevel Level => UserLicenseLevel.Free;

        /// <summary>
        /// True at most once per interval: the time of the last nag is kept in a file and
        /// moved on each time this answers true.
        /// </summary>
        public static bool IsNagTime()
        {
            string path = Path.Combine(Folder, "nagged");
            if (File.Exists(path) && DateTime.UtcNow - File.GetLastWriteTimeUtc(path) < NagInterval)
            {
                return false;
            }
            Directory.CreateDirectory(Folder);
            File.WriteAllText(path, DateTime.UtcNow.ToString("o"));
            return true;
        }
    }

    public static class FeaturePolicy
    {
        /// <summary>
        /// Rendering needs the rendering browser, export a paid level, and self-update only the
        /// direct download (Flatpak is updated by its store).
        /// </summary>
        public static bool Supports(AppFeature feature, UserLicenseLevel level, bool canRender, SalesChannel channel)
        {
            switch (feature)
            {
                case AppFeature.Render:
                    return canRender;
                case AppFeature.Export:
                    return level >= UserLicenseLevel.PayAsYouGo;
                case AppFeature.AutoUpdate:
                    return channel == SalesChannel.WindowsDirect;
                default:
                    return false;
            }
        }
    }

    public static class LicenseState
    {
        public static event EventHandler? Changed;

        public static void RaiseChanged()
        {
            Changed?.Invoke(null, EventArgs.Empty);
        }
    }
}
