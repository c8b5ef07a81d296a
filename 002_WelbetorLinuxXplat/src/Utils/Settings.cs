/*
 * Holds settings the shared code reads: a packaging flag taken from the environment on every read,
 * and two fixed web addresses.
 */
using System;

namespace Welbetor.Utils
{
    public static class Settings
    {
        /// <summary>
        /// Flatpak sets FLATPAK_ID inside the sandbox.
        /// </summary>
        public static bool IsFlatpak => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("FLATPAK_ID"));

        public static string WebsiteBuyUrl => "https://example.com/buy";

        public static string ReviewForwarderUrl => "https://example.com/review";
    }
}
