/*
 * Declares the services that the shared app code asks of the platform it runs on. Platform
 * start-up code stores an implementation of each in the nullable properties of Services, and a
 * caller such as Openers.ExternalUrl skips the service when it is absent. IUserLicense also
 * carries a default body, WriteReviewed, which is reached through the interface type.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Welbetor.Utils
{
    /// <summary>
    /// The services that each platform implements for the app's shared code.
    /// </summary>
    public interface IPlatform
    {
        PlatformGroup GetPlatformGroup();
        PluginBridgeGate GetPluginBridgeGate();
    }

    public interface IHttpHandler
    {
        HttpMessageHandler GetMessageHandler();
    }

    public interface INetworkStatus
    {
        Task<bool> HasInternet();
    }

    public interface IOpenInBrowser
    {
        Task Open(Uri uri);
    }

    public interface IRenderGetDependencies
    {
        bool Installable();
        bool Installed();
        Task<bool> Install();
        Task<bool> Uninstall();
    }

    public interface IFileSaveDialogue
    {
        Task<bool> Save(string infile);
    }

    public interface IThemeProvider
    {
        event EventHandler? SystemThemeChanged;
        bool GetSystemThemeIsDark();
    }

    public interface IUserLicense
    {
        Task<UserLicenseLevel> GetLevel();
        Task<UserLicenseEdition> GetEdition();
        Task<UserLicenseOrigin> GetOrigin();
        string GetBuyUri();
        Task<DateTime?> GetInAppSubscriptionExpiry();
        bool IsUpgradeNaggable();
        bool IsFeatureNaggable();
        SalesChannel GetSalesChannel();
        bool Supports(AppFeature feature);
        Task<bool> RequestStoreReview();
        Task SetLevel(UserLicenseLevel level);

        /// <summary>
        /// Records that the user was sent to leave a review, as a marker file beside the local
        /// licence state.
        /// </summary>
        void WriteReviewed()
        {
            // WriteAllText throws if the folder is missing, and CreateDirectory does nothing when
            // the folder already exists.
            Directory.CreateDirectory(LocalLicense.Folder);
            // This overwrites any earlier marker, and the round-trip "o" format keeps the UTC time
            // exact.
            File.WriteAllText(Path.Combine(LocalLicense.Folder, "reviewed"), DateTime.UtcNow.ToString("o"));
        }
    }
}
