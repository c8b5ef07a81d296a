namespace Welbetor.Utils
{
    public enum PlatformGroup
    {
        Linux
    }

    public enum PluginBridgeGate
    {
        Linux
    }

    /// <summary>
    /// Ordered from the lowest level up, so levels compare with &lt; and &gt;.
    /// </summary>
    public enum UserLicenseLevel
    {
        Free,
        PayAsYouGo,
        Pro
    }

    public enum UserLicenseEdition
    {
        Free
    }

    public enum UserLicenseOrigin
    {
        Web
    }

    public enum SalesChannel
    {
        WindowsDirect,
        LinuxFlatpak
    }

    public enum AppFeature
    {
        Render,
        Export,
        AutoUpdate
    }
}
