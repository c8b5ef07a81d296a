/*
 * Managed enums with explicit values that cross to native code as plain integers. CacheModel does
 * so through WebContext.GetCacheModel and SetCacheModel, and LoadEvent through the load-changed
 * and load-failed arguments, so each number must equal the native constant of the same meaning.
 */
namespace WebKit
{
    /// <summary>
    /// DocumentViewer, at 0, is also the value of default(CacheModel).
    /// </summary>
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

    public enum LoadEvent
    {
        Started = 0,
        Redirected = 1,
        Committed = 2,
        Finished = 3
    }

    public enum PermissionState
    {
        Granted = 0,
        Denied = 1,
        Prompt = 2
    }

    public enum PrintOperationResponse
    {
        Print = 0,
        Cancel = 1
    }

    public enum ScriptDialogType
    {
        Alert = 0,
        Confirm = 1,
        Prompt = 2,
        BeforeUnloadConfirm = 3
    }
}
