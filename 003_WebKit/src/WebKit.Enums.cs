namespace WebKit
{
    public enum CacheModel
    {
        DocumentViewer = 0,
        WebBrowser = 1,
        DocumentBrowser = 2
    }

    public enum NetworkProxyMode
    {
        Default = 0,
        NoProxy = 1,
        Custom = 2
    }

    public enum TLSErrorsPolicy
    {
        Ignore = 0,
        Fail = 1
    }

    public enum UserContentInjectedFrames
    {
        AllFrames = 0,
        TopFrame = 1
    }

    public enum UserScriptInjectionTime
    {
        Start = 0,
        End = 1
    }

    public enum UserStyleLevel
    {
        User = 0,
        Author = 1
    }

}
