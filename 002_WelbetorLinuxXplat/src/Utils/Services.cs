namespace Welbetor.Utils
{
    /// <summary>
    /// Where the platform's start hands its services to the app's shared code.
    /// </summary>
    public static class Services
    {
        public static IPlatform? Platform { get; set; }
        public static IFileSaveDialogue? FileSaveDialogue { get; set; }
        public static IHttpHandler? HttpHandler { get; set; }
        public static INetworkStatus? NetworkStatus { get; set; }
        public static IOpenInBrowser? OpenInBrowser { get; set; }
        public static IRenderGetDependencies? RenderGetDependencies { get; set; }
        public static IThemeProvider? ThemeProvider { get; set; }
        public static IUserLicense? UserLicense { get; set; }
    }
}
