/*
 * Holds the Linux license state. The level starts from LocalLicense.Level, while edition and
 * origin are fixed values. SetLevel replaces the level and announces the change through
 * LicenseState. Nag, feature and sales-channel answers come from the current level and from
 * whether the app runs as a Flatpak.
 */
using Welbetor.Utils;
using System;
using System.Threading.Tasks;

namespace Welbetor.Linux.Xplat
{
    public class UserLicense : IUserLicense
    {
        UserLicenseLevel level;
        UserLicenseEdition edition;
        UserLicenseOrigin origin;

        public UserLicense()
        {
            UserLicenseLevel licenseLevel = LocalLicense.Level;
            edition = UserLicenseEdition.Free;
            origin = UserLicenseOrigin.Web;
            level = licenseLevel;
        }

        public async Task<UserLicenseLevel> GetLevel()
        {
            return await Task.FromResult(level);
        }

        public async Task<UserLicenseEdition> GetEdition()
        {
            return await Task.FromResult(edition);
        }

        public async Task<UserLicenseOrigin> GetOrigin()
        {
            return await Task.FromResult(origin);
        }

        public string GetBuyUri()
        {
            return Utils.Settings.WebsiteBuyUrl;
        }

        public async Task<DateTime?> GetInAppSubscriptionExpiry()
        {
            return await Task.FromResult(default(DateTime?));
        }

        public bool IsUpgradeNaggable()
        {
            // The check uses the enum's numeric order: levels above PayAsYouGo are never nagged,
            // and at or below it LocalLicense.IsNagTime decides.
            if (level > UserLicenseLevel.PayAsYouGo)
            {
                return false;
            }

            if (!LocalLicense.IsNagTime())
            {
                return false;
            }
            
            return true;
        }

        public bool IsFeatureNaggable()
        {
            // Unlike upgrade nags, feature nags ignore timing and depend on the level alone.
            return level <= UserLicenseLevel.PayAsYouGo;
        }

        public SalesChannel GetSalesChannel()
        {
            return Utils.Settings.IsFlatpak
                ? SalesChannel.LinuxFlatpak
                : SalesChannel.WindowsDirect;
        }

        public bool Supports(AppFeature feature)
        {
            // Support is decided by FeaturePolicy from the current level, RG.CanRender and the
            // sales channel.
            return FeaturePolicy.Supports(
                feature,
                level,
                RG.CanRender,
                GetSalesChannel());
        }

        public async Task<bool> RequestStoreReview()
        {
            // Opens the review URL first, then records the review through the interface's
            // WriteReviewed. The result is true whatever the user does on that page.
            await Utils.Openers.ExternalUrl(Utils.Settings.ReviewForwarderUrl);
            ((IUserLicense)this).WriteReviewed();
            return true;
        }

        public async Task SetLevel(
            UserLicenseLevel level)
        {
            this.level = level;
            LicenseState.RaiseChanged();
        }
    }
}
