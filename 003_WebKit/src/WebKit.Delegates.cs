namespace WebKit
{
    /// <summary>
    /// Answers a request for a registered custom URI scheme.
    /// </summary>
    public delegate void URISchemeRequestCallback(WebKit.URISchemeRequest request);
}
