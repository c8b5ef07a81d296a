using System;
using System.Threading.Tasks;

namespace Welbetor.Utils
{
    public static class Openers
    {
        /// <summary>
        /// Opens the address through the registered browser opener; without one nothing opens.
        /// </summary>
        public static async Task ExternalUrl(string url)
        {
            if (Services.OpenInBrowser != null)
            {
                await Services.OpenInBrowser.Open(new Uri(url));
            }
        }
    }
}
