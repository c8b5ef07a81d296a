/*
 * Wraps the native web context. Instances come from New, which owns its reference, or from
 * GetDefault, which wraps without ownership. Instance methods marshal strings and string arrays,
 * then forward to native calls on Handle. Manager getters wrap returned objects without taking
 * ownership. TimeZoneOverride reads through a property definition. The events connect and
 * disconnect handlers on four native signals through static descriptors. The two argument classes
 * read their payload from Args[1], the first argument after the emitting instance at Args[0].
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class WebContext : GObject.Object, GObject.GTypeProvider
    {
        [Version("2.8")]
        public static WebContext New()
        {
            // Wrapped with ownedRef true, so this wrapper takes ownership of the returned
            // reference. GetDefault below passes false instead.
            return new WebContext(WebKit.Internal.WebContext.New(), true);
        }
        protected internal WebContext(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
        protected internal WebContext(bool owned, params GObject.ConstructArgument[] constructArguments) : base(owned, constructArguments) { }
        public static new GObject.Type GetGType() => WebKit.Internal.WebContext.GetGType();
        public static WebContext GetDefault()
        {
            // Uses WrapHandle rather than the nullable variant, and does not take ownership of the
            // default context.
            return GObject.Internal.ObjectWrapper.WrapHandle<WebContext>(WebKit.Internal.WebContext.GetDefault(), false);
        }
        [Version("2.26")]
        public void AddPathToSandbox(string path, bool readOnly)
        {
            // The path is marshalled as a platform string, while every other string in this class
            // goes through the UTF-8 marshaller.
            using var path_native = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(path);
            WebKit.Internal.WebContext.AddPathToSandbox(Handle, path_native, readOnly);
        }
        public CacheModel GetCacheModel()
        {
            return WebKit.Internal.WebContext.GetCacheModel(Handle);
        }
        [Version("2.26")]
        public GeolocationManager GetGeolocationManager()
        {
            // Wrapped without ownership. The non-nullable WrapHandle is used, as it is for the
            // security manager.
            return GObject.Internal.ObjectWrapper.WrapHandle<GeolocationManager>(WebKit.Internal.WebContext.GetGeolocationManager(Handle), false);
        }
        [Version("2.40")]
        public NetworkSession? GetNetworkSessionForAutomation()
        {
            // Uses WrapNullableHandle, so a native null comes back as null rather than as a
            // wrapper.
            return GObject.Internal.ObjectWrapper.WrapNullableHandle<NetworkSession>(WebKit.Internal.WebContext.GetNetworkSessionForAutomation(Handle), false);
        }
        public SecurityManager GetSecurityManager()
        {
            return GObject.Internal.ObjectWrapper.WrapHandle<SecurityManager>(WebKit.Internal.WebContext.GetSecurityManager(Handle), false);
        }
        public bool GetSpellCheckingEnabled()
        {
            return WebKit.Internal.WebContext.GetSpellCheckingEnabled(Handle);
        }
        public string[] GetSpellCheckingLanguages()
        {
            // A null result from ConvertToStringArray throws a plain Exception instead of being
            // returned as null.
            return WebKit.Internal.WebContext.GetSpellCheckingLanguages(Handle).ConvertToStringArray() ?? throw new Exception("Unexpected null value");
        }
        [Version("2.38")]
        public string GetTimeZoneOverride()
        {
            return WebKit.Internal.WebContext.GetTimeZoneOverride(Handle).ConvertToString();
        }
        [Version("2.16")]
        public void InitializeNotificationPermissions(GLib.List allowedOrigins, GLib.List disallowedOrigins)
        {
            // Both lists are dereferenced for Handle, so passing null for either throws before the
            // native call.
            WebKit.Internal.WebContext.InitializeNotificationPermissions(Handle, allowedOrigins.Handle, disallowedOrigins.Handle);
        }
        [Version("2.18")]
        public bool IsAutomationAllowed()
        {
            return WebKit.Internal.WebContext.IsAutomationAllowed(Handle);
        }
        public void RegisterUriScheme(string scheme, URISchemeRequestCallback callback)
        {
            using var scheme_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);
            // Passes the wrapper's native callback along with its DestroyNotify, so the native
            // side can report when the callback is no longer needed. The user data pointer is
            // IntPtr.Zero.
            var callback_wrapper = new WebKit.Internal.URISchemeRequestCallbackNotifiedHandler((callback));
            WebKit.Internal.WebContext.RegisterUriScheme(Handle, scheme_native, callback_wrapper.NativeCallback, IntPtr.Zero, callback_wrapper.DestroyNotify);
        }
        [Version("2.28")]
        public void SendMessageToAllExtensions(UserMessage message)
        {
            // Forwards the message handle unchanged. A null message throws when its Handle is
            // read.
            WebKit.Internal.WebContext.SendMessageToAllExtensions(Handle, message.Handle);
        }
        [Version("2.18")]
        public void SetAutomationAllowed(bool allowed)
        {
            WebKit.Internal.WebContext.SetAutomationAllowed(Handle, allowed);
        }
        public void SetCacheModel(CacheModel cacheModel)
        {
            WebKit.Internal.WebContext.SetCacheModel(Handle, cacheModel);
        }
        public void SetPreferredLanguages(string[]? languages)
        {
            // A null array becomes the native null handle; a non-null one becomes an owned
            // null-terminated array.
            GLib.Internal.Utf8StringArrayNullTerminatedHandle languages_native = languages is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(languages) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            WebKit.Internal.WebContext.SetPreferredLanguages(Handle, languages_native);
        }
        public void SetSpellCheckingEnabled(bool enabled)
        {
            WebKit.Internal.WebContext.SetSpellCheckingEnabled(Handle, enabled);
        }
        public void SetSpellCheckingLanguages(string[] languages)
        {
            // Unlike SetPreferredLanguages, this has no null branch: languages is always converted
            // to an owned null-terminated array.
            var languages_native = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(languages);
            WebKit.Internal.WebContext.SetSpellCheckingLanguages(Handle, languages_native);
        }
        public void SetWebProcessExtensionsDirectory(string directory)
        {
            // Marshalled as UTF-8, unlike the sandbox path above, which uses the platform string
            // marshaller.
            using var directory_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(directory);
            WebKit.Internal.WebContext.SetWebProcessExtensionsDirectory(Handle, directory_native);
        }
        [Version("2.4")]
        public void SetWebProcessExtensionsInitializationUserData(GLib.Variant userData)
        {
            WebKit.Internal.WebContext.SetWebProcessExtensionsInitializationUserData(Handle, userData.Handle);
        }
        public string TimeZoneOverride
        {
            get
            {
                // Reads the "time-zone-override" property through its definition, whereas
                // GetTimeZoneOverride calls the native getter directly.
                return TimeZoneOverridePropertyDefinition.Get(this);
            }
        }
        public static readonly GObject.Property<string, WebContext> TimeZoneOverridePropertyDefinition = new GObject.Property<string, WebContext>("time-zone-override", "TimeZoneOverride");
        /// <summary>
        /// Adding or removing a handler forwards this instance and the delegate to the static
        /// signal descriptor.
        /// </summary>
        public event GObject.SignalHandler<WebContext, WebContext.AutomationStartedSignalArgs> OnAutomationStarted
        {
            add
            {
                AutomationStartedSignal.Connect(this, value);
            }
            remove
            {
                AutomationStartedSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.Signal<WebContext, WebContext.AutomationStartedSignalArgs> AutomationStartedSignal = new GObject.Signal<WebContext, WebContext.AutomationStartedSignalArgs>("automation-started", "OnAutomationStarted");

        /// <summary>
        /// Session is extracted from Args[1], the slot that follows the emitting context.
        /// </summary>
        public sealed class AutomationStartedSignalArgs : GObject.SignalArgs
        {
            public AutomationSession Session
            {
                get
                {
                    return Extract<AutomationSession>(Args[1]);
                }
            }
        }
        public event GObject.SignalHandler<WebContext> OnInitializeNotificationPermissions
        {
            add
            {
                InitializeNotificationPermissionsSignal.Connect(this, value);
            }
            remove
            {
                InitializeNotificationPermissionsSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.Signal<WebContext> InitializeNotificationPermissionsSignal = new GObject.Signal<WebContext>("initialize-notification-permissions", "OnInitializeNotificationPermissions");
        public event GObject.SignalHandler<WebContext> OnInitializeWebProcessExtensions
        {
            add
            {
                InitializeWebProcessExtensionsSignal.Connect(this, value);
            }
            remove
            {
                InitializeWebProcessExtensionsSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.Signal<WebContext> InitializeWebProcessExtensionsSignal = new GObject.Signal<WebContext>("initialize-web-process-extensions", "OnInitializeWebProcessExtensions");
        /// <summary>
        /// Handlers return a bool, which becomes the result of the "user-message-received" signal
        /// emission.
        /// </summary>
        public event GObject.ReturningSignalHandler<WebContext, WebContext.UserMessageReceivedSignalArgs, bool> OnUserMessageReceived
        {
            add
            {
                UserMessageReceivedSignal.Connect(this, value);
            }
            remove
            {
                UserMessageReceivedSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.ReturningSignal<WebContext, WebContext.UserMessageReceivedSignalArgs, bool> UserMessageReceivedSignal = new GObject.ReturningSignal<WebContext, WebContext.UserMessageReceivedSignalArgs, bool>("user-message-received", "OnUserMessageReceived");

        /// <summary>
        /// Message is taken from Args[1], the slot after the emitting context.
        /// </summary>
        public sealed class UserMessageReceivedSignalArgs : GObject.SignalArgs
        {
            public UserMessage Message
            {
                get
                {
                    return Extract<UserMessage>(Args[1]);
                }
            }
        }
    }
}
