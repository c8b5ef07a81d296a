/*
 * Supplies a new HttpClientHandler on each call that transparently decompresses gzip and deflate
 * responses.
 */
using System.Net;
using System.Net.Http;

namespace Welbetor.Linux.Xplat
{
    public class HttpHandler : Welbetor.Utils.IHttpHandler
    {
        public HttpMessageHandler GetMessageHandler()
        {
            return new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            };
        }
    }
}
