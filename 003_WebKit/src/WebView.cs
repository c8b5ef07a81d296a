/*
 * Wraps the WebKit web view widget. Static factories create it, and getters pass its Handle to
 * WebKit.Internal.WebView entry points and wrap the pointers that come back. Load methods copy
 * strings into owned native buffers that live only for the call. Native signals become .NET events
 * through static Signal and ReturningSignal objects shared by all views, each with an args class
 * that reads typed values by position. The query-permission-state event wraps each handler so that
 * a query the handler leaves is released at once, and the WebKit.Internal classes at the end hold
 * the raw entry points.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    /// <summary>
    /// The widget that shows web content. A view is created in a web context, network session
    /// and user content manager given as construct properties ("web-context", "network-session",
    /// "user-content-manager"), or in the defaults.
    /// </summary>
    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebView : WebViewBase
    {
        /// <summary>
        /// Forwards the pointer and ownership flag to WebViewBase, which packs them into a Gtk
        /// widget handle.
        /// </summary>
        protected internal WebView(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        /// <summary>
        /// new hides WebViewBase.GetGType so that WebView.GetGType(), which NewWithProperties uses,
        /// returns the web view's own type id.
        /// </summary>
        public static new GObject.Type GetGType() => WebKit.Internal.WebView.GetGType();

        public static WebView New()
        {
            // Wraps the new pointer with false as the ownership flag, the same as
            // NewWithProperties.
            return new WebView(WebKit.Internal.WebView.New(), false);
        }

        public static WebView NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // GetGType() here binds to WebView's own id, so the generic GObject constructor builds
            // a web view from the given properties, for example a "web-context" value to place the
            // view in a chosen context.
            return new WebView(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments), false);
        }

        public WebContext GetContext()
        {
            // WrapHandle is used where a non-null wrapper is expected; GetMainResource uses
            // WrapNullableHandle because a view may have no main resource, and then returns null.
            return GObject.Internal.ObjectWrapper.WrapHandle<WebContext>(WebKit.Internal.WebView.GetContext(Handle), false);
        }

        public WebResource? GetMainResource()
        {
            return GObject.Internal.ObjectWrapper.WrapNullableHandle<WebResource>(WebKit.Internal.WebView.GetMainResource(Handle), false);
        }

        public NetworkSession GetNetworkSession()
        {
            return GObject.Internal.ObjectWrapper.WrapHandle<NetworkSession>(WebKit.Internal.WebView.GetNetworkSession(Handle), false);
        }

        public string? GetTitle()
        {
            // ConvertToString on the nullable handle yields null when the native title pointer is
            // zero, hence the string? return.
            return WebKit.Internal.WebView.GetTitle(Handle).ConvertToString();
        }

        public UserContentManager GetUserContentManager()
        {
            return GObject.Internal.ObjectWrapper.WrapHandle<UserContentManager>(WebKit.Internal.WebView.GetUserContentManager(Handle), false);
        }

        public void LoadHtml(string content, string? baseUri)
        {
            // Both buffers are disposed when the method returns, after the native call, so they
            // stay valid throughout it; content must not be null, while a null baseUri goes
            // through the nullable handle type.
            using var content_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(content);
            using var baseUri_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create(baseUri);
            WebKit.Internal.WebView.LoadHtml(Handle, content_native, baseUri_native);
        }

        public void LoadUri(string uri)
        {
            // Same pattern as LoadHtml: the UTF-8 copy is freed at the end of the method.
            using var uri_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uri);
            WebKit.Internal.WebView.LoadUri(Handle, uri_native);
        }

        /// <summary>
        /// Sends message to the page's web process; callback runs when the reply or an error
        /// comes back, and SendMessageToPageFinish reads it.
        /// </summary>
        public void SendMessageToPage(UserMessage message, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback)
        {
            // The wrapper turns the native completion into a call of callback; its NativeCallback
            // goes to native code with zero user data, and a null cancellable becomes a zero
            // pointer.
            var callback_wrapper = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
            WebKit.Internal.WebView.SendMessageToPage(Handle, message.Handle, cancellable?.Handle ?? IntPtr.Zero, callback_wrapper.NativeCallback, IntPtr.Zero);
        }

        public UserMessage SendMessageToPageFinish(Gio.AsyncResult result)
        {
            var result_ = WebKit.Internal.WebView.SendMessageToPageFinish(Handle, result.Handle, out var error);
            // The out error handle is invalid when no error was set; a valid one means failure,
            // and GLib.GException is thrown before the result pointer is wrapped.
            if (!error.IsInvalid) throw new GLib.GException(error);
            // true as the ownership flag, unlike the getters' false: the reply's reference is
            // handed to the wrapper.
            return GObject.Internal.ObjectWrapper.WrapHandle<UserMessage>(result_, true);
        }

        /// <summary>
        /// One static Signal per native signal, holding the signal name and the event name; Connect
        /// and Disconnect take the view, so one instance serves every view.
        /// </summary>
        public static readonly GObject.Signal<WebView, WebView.LoadChangedSignalArgs> LoadChangedSignal = new GObject.Signal<WebView, WebView.LoadChangedSignalArgs>("load-changed", "OnLoadChanged");
        public event GObject.SignalHandler<WebView, WebView.LoadChangedSignalArgs> OnLoadChanged
        {
            add => LoadChangedSignal.Connect(this, value);
            remove => LoadChangedSignal.Disconnect(this, value);
        }

        public sealed class LoadChangedSignalArgs : GObject.SignalArgs
        {
            /// <summary>
            /// Args[0] holds the emitting view, as in GLib signal marshalling, so the signal's own
            /// values begin at index 1.
            /// </summary>
            public LoadEvent LoadEvent => Extract<LoadEvent>(Args[1]);
        }

        /// <summary>
        /// A ReturningSignal: the handler's bool goes back to the emitter as the signal's result.
        /// </summary>
        public static readonly GObject.ReturningSignal<WebView, WebView.LoadFailedSignalArgs, bool> LoadFailedSignal = new GObject.ReturningSignal<WebView, WebView.LoadFailedSignalArgs, bool>("load-failed", "OnLoadFailed");
        public event GObject.ReturningSignalHandler<WebView, WebView.LoadFailedSignalArgs, bool> OnLoadFailed
        {
            add => LoadFailedSignal.Connect(this, value);
            remove => LoadFailedSignal.Disconnect(this, value);
        }

        public sealed class LoadFailedSignalArgs : GObject.SignalArgs
        {
            public LoadEvent LoadEvent => Extract<LoadEvent>(Args[1]);
            /// <summary>
            /// The second signal value, after the load event, is the failing URI, read as a string.
            /// </summary>
            public string FailingUri => Extract<string>(Args[2]);
        }

        public WebInspector GetInspector()
        {
            return GObject.Internal.ObjectWrapper.WrapHandle<WebInspector>(WebKit.Internal.WebView.GetInspector(Handle), false);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.DecidePolicySignalArgs, bool> DecidePolicySignal = new GObject.ReturningSignal<WebView, WebView.DecidePolicySignalArgs, bool>("decide-policy", "OnDecidePolicy");
        public event GObject.ReturningSignalHandler<WebView, WebView.DecidePolicySignalArgs, bool> OnDecidePolicy
        {
            add => DecidePolicySignal.Connect(this, value);
            remove => DecidePolicySignal.Disconnect(this, value);
        }

        public sealed class DecidePolicySignalArgs : GObject.SignalArgs
        {
            public PolicyDecision Decision => Extract<PolicyDecision>(Args[1]);
            /// <summary>
            /// Decision arrives typed as the base PolicyDecision; DecisionType tells which kind it
            /// is, for example Response (2) for a response decision.
            /// </summary>
            public PolicyDecisionType DecisionType => Extract<PolicyDecisionType>(Args[2]);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.PermissionRequestSignalArgs, bool> PermissionRequestSignal = new GObject.ReturningSignal<WebView, WebView.PermissionRequestSignalArgs, bool>("permission-request", "OnPermissionRequest");
        public event GObject.ReturningSignalHandler<WebView, WebView.PermissionRequestSignalArgs, bool> OnPermissionRequest
        {
            add => PermissionRequestSignal.Connect(this, value);
            remove => PermissionRequestSignal.Disconnect(this, value);
        }

        public sealed class PermissionRequestSignalArgs : GObject.SignalArgs
        {
            /// <summary>
            /// Extracted as the PermissionRequest interface, so a handler can call Allow or Deny
            /// without knowing the concrete request class.
            /// </summary>
            public PermissionRequest Request => Extract<PermissionRequest>(Args[1]);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.PrintSignalArgs, bool> PrintSignal = new GObject.ReturningSignal<WebView, WebView.PrintSignalArgs, bool>("print", "OnPrint");
        public event GObject.ReturningSignalHandler<WebView, WebView.PrintSignalArgs, bool> OnPrint
        {
            add => PrintSignal.Connect(this, value);
            remove => PrintSignal.Disconnect(this, value);
        }

        public sealed class PrintSignalArgs : GObject.SignalArgs
        {
            public PrintOperation PrintOperation => Extract<PrintOperation>(Args[1]);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.QueryPermissionStateSignalArgs, bool> QueryPermissionStateSignal = new GObject.ReturningSignal<WebView, WebView.QueryPermissionStateSignalArgs, bool>("query-permission-state", "OnQueryPermissionState");
        public event GObject.ReturningSignalHandler<WebView, WebView.QueryPermissionStateSignalArgs, bool> OnQueryPermissionState
        {
            // Releasing returns the same wrapper for the same handler, so the delegate given to
            // Disconnect is the one given to Connect; a fresh lambda would not compare equal to
            // it.
            add => QueryPermissionStateSignal.Connect(this, Releasing(value));
            remove => QueryPermissionStateSignal.Disconnect(this, Releasing(value));
        }

        /// <summary>
        /// A handler that leaves the query (returns false) drops its wrapper's reference at once,
        /// so that WebKit answers the query ("prompt") without waiting for a garbage collection.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GObject.ReturningSignalHandler<WebView, WebView.QueryPermissionStateSignalArgs, bool>, GObject.ReturningSignalHandler<WebView, WebView.QueryPermissionStateSignalArgs, bool>> QueryPermissionStateHandlers = new();
        /// <summary>
        /// The wrapper captures h, but the table holds keys weakly, so the entry goes once the
        /// handler is unreachable. If h returns true, || skips Release and the result is true. If h
        /// returns false, Release disposes the query's handle and also returns false, so the
        /// emitter still sees false.
        /// </summary>
        private static GObject.ReturningSignalHandler<WebView, WebView.QueryPermissionStateSignalArgs, bool> Releasing(GObject.ReturningSignalHandler<WebView, WebView.QueryPermissionStateSignalArgs, bool> handler)
            => QueryPermissionStateHandlers.GetValue(handler, h => (sender, args) => h(sender, args) || args.Release());

        public sealed class QueryPermissionStateSignalArgs : GObject.SignalArgs
        {
            /// <summary>
            /// Cached so Release disposes the very wrapper the handler read; if the handler never
            /// touched Query, query stays null and Release does nothing.
            /// </summary>
            private PermissionStateQuery? query;
            public PermissionStateQuery Query => query ??= Extract<PermissionStateQuery>(Args[1]);
            /// <summary>
            /// Always returns false, so it can end the || in Releasing without changing its value.
            /// </summary>
            internal bool Release() { query?.Handle.Dispose(); return false; }
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.ScriptDialogSignalArgs, bool> ScriptDialogSignal = new GObject.ReturningSignal<WebView, WebView.ScriptDialogSignalArgs, bool>("script-dialog", "OnScriptDialog");
        public event GObject.ReturningSignalHandler<WebView, WebView.ScriptDialogSignalArgs, bool> OnScriptDialog
        {
            add => ScriptDialogSignal.Connect(this, value);
            remove => ScriptDialogSignal.Disconnect(this, value);
        }

        public sealed class ScriptDialogSignalArgs : GObject.SignalArgs
        {
            public ScriptDialog Dialog => Extract<ScriptDialog>(Args[1]);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.ShowNotificationSignalArgs, bool> ShowNotificationSignal = new GObject.ReturningSignal<WebView, WebView.ShowNotificationSignalArgs, bool>("show-notification", "OnShowNotification");
        /// <summary>
        /// Like the other ReturningSignal events except query-permission-state, handlers are
        /// connected as given, with no releasing wrapper.
        /// </summary>
        public event GObject.ReturningSignalHandler<WebView, WebView.ShowNotificationSignalArgs, bool> OnShowNotification
        {
            add => ShowNotificationSignal.Connect(this, value);
            remove => ShowNotificationSignal.Disconnect(this, value);
        }

        public sealed class ShowNotificationSignalArgs : GObject.SignalArgs
        {
            public Notification Notification => Extract<Notification>(Args[1]);
        }

        public static readonly GObject.ReturningSignal<WebView, WebView.ShowOptionMenuSignalArgs, bool> ShowOptionMenuSignal = new GObject.ReturningSignal<WebView, WebView.ShowOptionMenuSignalArgs, bool>("show-option-menu", "OnShowOptionMenu");
        public event GObject.ReturningSignalHandler<WebView, WebView.ShowOptionMenuSignalArgs, bool> OnShowOptionMenu
        {
            add => ShowOptionMenuSignal.Connect(this, value);
            remove => ShowOptionMenuSignal.Disconnect(this, value);
        }

        public sealed class ShowOptionMenuSignalArgs : GObject.SignalArgs
        {
            public OptionMenu Menu => Extract<OptionMenu>(Args[1]);
        }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebViewBase : Gtk.Widget
    {
        /// <summary>
        /// Gtk.Widget's constructor takes a widget handle, so the pointer and ownership flag are
        /// packed into Gtk.Internal.WidgetHandle rather than passed on as they are.
        /// </summary>
        protected internal WebViewBase(IntPtr ptr, bool ownedRef) : base(new Gtk.Internal.WidgetHandle(ptr, ownedRef)) { }

        public static new GObject.Type GetGType() => WebKit.Internal.WebViewBase.GetGType();
    }

    /// <summary>
    /// A request that the user allows or denies.
    /// </summary>
    public interface PermissionRequest : GObject.NativeObject
    {
        /// <summary>
        /// Implements GObject.GTypeProvider's static GetGType inside the interface, so code
        /// constrained on that provider gets the permission-request type id for this interface.
        /// </summary>
        static GObject.Type GObject.GTypeProvider.GetGType() => WebKit.Internal.PermissionRequest.GetGType();

        /// <summary>
        /// Allow and Deny correspond to the Allow and Deny entry points in
        /// WebKit.Internal.PermissionRequest, which take the request as a raw pointer.
        /// </summary>
        void Allow();
        void Deny();
    }
}

namespace WebKit.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using GLib.Internal;

    public class WebView
    {
        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_type")]
        public static extern nuint GetGType();

        [DllImport("WebKit", EntryPoint = "webkit_web_view_new")]
        public static extern IntPtr New();

        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_context")]
        public static extern IntPtr GetContext(IntPtr webView);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_main_resource")]
        public static extern IntPtr GetMainResource(IntPtr webView);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_network_session")]
        public static extern IntPtr GetNetworkSession(IntPtr webView);

        /// <summary>
        /// Returns the nullable unowned handle that the managed GetTitle turns into a string or
        /// null.
        /// </summary>
        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_title")]
        public static extern NullableUtf8StringUnownedHandle GetTitle(IntPtr webView);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_user_content_manager")]
        public static extern IntPtr GetUserContentManager(IntPtr webView);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_load_html")]
        public static extern void LoadHtml(IntPtr webView, NonNullableUtf8StringHandle content, NullableUtf8StringHandle baseUri);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_load_uri")]
        public static extern void LoadUri(IntPtr webView, NonNullableUtf8StringHandle uri);

        /// <summary>
        /// userData crosses as a raw pointer; the managed SendMessageToPage passes zero, since its
        /// callback state lives in the wrapper's delegate.
        /// </summary>
        [DllImport("WebKit", EntryPoint = "webkit_web_view_send_message_to_page")]
        public static extern void SendMessageToPage(IntPtr webView, IntPtr message, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);

        /// <summary>
        /// The error comes back through an out owned handle, which the managed
        /// SendMessageToPageFinish checks with IsInvalid before using the result.
        /// </summary>
        [DllImport("WebKit", EntryPoint = "webkit_web_view_send_message_to_page_finish")]
        public static extern IntPtr SendMessageToPageFinish(IntPtr webView, IntPtr result, out ErrorOwnedHandle error);

        [DllImport("WebKit", EntryPoint = "webkit_web_view_get_inspector")]
        public static extern IntPtr GetInspector(IntPtr webView);
    }

    public class WebViewBase
    {
        [DllImport("WebKit", EntryPoint = "webkit_web_view_base_get_type")]
        public static extern nuint GetGType();
    }

    public class PermissionRequest
    {
        [DllImport("WebKit", EntryPoint = "webkit_permission_request_get_type")]
        public static extern nuint GetGType();

        [DllImport("WebKit", EntryPoint = "webkit_permission_request_allow")]
        public static extern void Allow(IntPtr request);

        [DllImport("WebKit", EntryPoint = "webkit_permission_request_deny")]
        public static extern void Deny(IntPtr request);
    }
}
