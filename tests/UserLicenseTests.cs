/*
 * Drives UserLicense through its level, nag, feature, sales channel and store review queries, most
 * tests inside a Sandbox set up by the using statement and disposed at the test's end. Files under
 * the sandbox's Root, such as .config/welbetor/nagged and reviewed, hold the nag and review
 * records the tests inspect. SetLevel changes the level that later queries on the same instance
 * see, and raises LicenseState.Changed.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Welbetor.Utils;
using Xunit;

namespace Welbetor.Tests
{
    public class UserLicenseTests
    {
        [Fact]
        public async Task WithoutALicenceTheLevelIsTheLowest()
        {
            using var sandbox = new Sandbox();
            var license = new UserLicense();
            // With no licence the level and edition are Free, the origin Web and there is no
            // in-app expiry.
            Assert.Equal(UserLicenseLevel.Free, await license.GetLevel());
            Assert.Equal(UserLicenseEdition.Free, await license.GetEdition());
            Assert.Equal(UserLicenseOrigin.Web, await license.GetOrigin());
            Assert.Equal(Settings.WebsiteBuyUrl, license.GetBuyUri());
            Assert.Null(await license.GetInAppSubscriptionExpiry());
        }

        [Fact]
        public async Task UpgradeNagNeedsALowLevelAndNagTime()
        {
            using var sandbox = new Sandbox();
            var license = new UserLicense();
            // The first query says yes and the one straight after says no; back-dating the nagged
            // file's write time by eight days makes a nag due again, which Pro still turns down
            // and PayAsYouGo accepts.
            Assert.True(license.IsUpgradeNaggable());
            Assert.False(license.IsUpgradeNaggable());
            File.SetLastWriteTimeUtc(Path.Combine(sandbox.Root, ".config/welbetor/nagged"), DateTime.UtcNow.AddDays(-8));
            await license.SetLevel(UserLicenseLevel.Pro);
            Assert.False(license.IsUpgradeNaggable());
            await license.SetLevel(UserLicenseLevel.PayAsYouGo);
            Assert.True(license.IsUpgradeNaggable());
        }

        [Fact]
        public async Task FeatureNagFollowsTheLevel()
        {
            using var sandbox = new Sandbox();
            var license = new UserLicense();
            // Free and PayAsYouGo both draw feature nags; Pro does not.
            Assert.True(license.IsFeatureNaggable());
            await license.SetLevel(UserLicenseLevel.PayAsYouGo);
            Assert.True(license.IsFeatureNaggable());
            await license.SetLevel(UserLicenseLevel.Pro);
            Assert.False(license.IsFeatureNaggable());
        }

        [Fact]
        public async Task SupportDependsOnLevelRenderingAndChannel()
        {
            using var sandbox = new Sandbox();
            // Points the browser lookup into the sandbox, so Render stays unsupported until a
            // chromium folder holding its INSTALLATION_COMPLETE marker appears.
            sandbox.Set("PLAYWRIGHT_BROWSERS_PATH", Path.Combine(sandbox.Root, "browsers"));
            var license = new UserLicense();
            // Without FLATPAK_ID the channel is WindowsDirect and AutoUpdate is supported; once it
            // is set the channel is LinuxFlatpak and AutoUpdate is not.
            Assert.Equal(SalesChannel.WindowsDirect, license.GetSalesChannel());
            Assert.False(license.Supports(AppFeature.Export));
            Assert.False(license.Supports(AppFeature.Render));
            Assert.True(license.Supports(AppFeature.AutoUpdate));

            await license.SetLevel(UserLicenseLevel.PayAsYouGo);
            Assert.True(license.Supports(AppFeature.Export));
            string chromium = Path.Combine(sandbox.Root, "browsers", "chromium-1");
            Directory.CreateDirectory(chromium);
            File.WriteAllText(Path.Combine(chromium, "INSTALLATION_COMPLETE"), "");
            Assert.True(license.Supports(AppFeature.Render));
            sandbox.Set("FLATPAK_ID", "org.example.Welbetor");
            Assert.Equal(SalesChannel.LinuxFlatpak, license.GetSalesChannel());
            Assert.False(license.Supports(AppFeature.AutoUpdate));
        }

        [Fact]
        public async Task StoreReviewOpensTheReviewAddressAndIsRecorded()
        {
            using var sandbox = new Sandbox();
            // PATH holds only the sandbox's bin folder, where a script named firefox writes its
            // first argument into the opened file, so the address passed to the browser can be
            // read back.
            sandbox.Set("PATH", sandbox.Bin);
            string opened = Path.Combine(sandbox.Root, "opened");
            sandbox.Command("firefox", $"echo \"$1\" > '{opened}'");
            // Reset to null in finally so no later code reaches the script through it.
            Services.OpenInBrowser = new OpenInBrowser();
            try
            {
                Assert.True(await new UserLicense().RequestStoreReview());
            }
            finally
            {
                Services.OpenInBrowser = null;
            }
            // Waits up to 100 times 50 ms, five seconds, for the file; the extra pause covers the
            // gap between the shell creating the file for the redirect and echo writing into it.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(50);
            Assert.Equal(Settings.ReviewForwarderUrl, File.ReadAllText(opened).Trim());
            Assert.True(File.Exists(Path.Combine(sandbox.Root, ".config/welbetor/reviewed")));
        }

        [Fact]
        public async Task SetLevelRaisesTheLicenceChangedEventOnce()
        {
            // The handler is detached in finally so level changes made elsewhere aren't counted,
            // and the count must be exactly one.
            var license = new UserLicense();
            int raised = 0;
            EventHandler handler = (_, _) => raised++;
            LicenseState.Changed += handler;
            try
            {
                await license.SetLevel(UserLicenseLevel.Pro);
            }
            finally
            {
                LicenseState.Changed -= handler;
            }
            Assert.Equal(1, raised);
            Assert.Equal(UserLicenseLevel.Pro, await license.GetLevel());
        }
    }
}
