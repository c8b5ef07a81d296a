/*
 * Declares managed wrapper classes for WebKit object types and empty classes for its boxed
 * records, and, in WebKit.Internal, a class of the same name whose GetGType entry point returns
 * the native type id. Each wrapper passes a native instance pointer and an ownership flag straight
 * to its GObject base. The UnsupportedOSPlatform attributes make the platform analyzer warn about
 * calls on macOS and Windows. WebResource.GetResponse shows the call path the wrappers follow: the
 * managed method passes its Handle to a WebKit.Internal entry point and wraps the pointer that
 * comes back.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    // Classes that the type registration names, with few or no members of their own: each wraps
    // its native instances.

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class AuthenticationRequest : GObject.Object
    {
        /// <summary>
        /// ptr is the native instance and ownedRef says whether the wrapper takes over a reference
        /// to it; being protected internal, the constructor can only be called from this assembly
        /// or from a subclass.
        /// </summary>
        protected internal AuthenticationRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class AutomationSession : GObject.Object
    {
        protected internal AutomationSession(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class BackForwardList : GObject.Object
    {
        protected internal BackForwardList(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class BackForwardListItem : GObject.InitiallyUnowned
    {
        /// <summary>
        /// Derives from GObject.InitiallyUnowned rather than GObject.Object, matching a native type
        /// whose new instances start with a floating reference; ContextMenuItem does the same.
        /// </summary>
        protected internal BackForwardListItem(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class ClipboardPermissionRequest : GObject.Object
    {
        protected internal ClipboardPermissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class ColorChooserRequest : GObject.Object
    {
        protected internal ColorChooserRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class ContextMenu : GObject.Object
    {
        protected internal ContextMenu(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class ContextMenuItem : GObject.InitiallyUnowned
    {
        protected internal ContextMenuItem(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class CookieManager : GObject.Object
    {
        protected internal CookieManager(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class DeviceInfoPermissionRequest : GObject.Object
    {
        protected internal DeviceInfoPermissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class Download : GObject.Object
    {
        protected internal Download(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class EditorState : GObject.Object
    {
        protected internal EditorState(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class FaviconDatabase : GObject.Object
    {
        protected internal FaviconDatabase(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class FileChooserRequest : GObject.Object
    {
        protected internal FileChooserRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class FindController : GObject.Object
    {
        protected internal FindController(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class FormSubmissionRequest : GObject.Object
    {
        protected internal FormSubmissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class GeolocationManager : GObject.Object
    {
        /// <summary>
        /// WebKit.Internal.WebContext.GetGeolocationManager returns a raw pointer to an instance of
        /// this type.
        /// </summary>
        protected internal GeolocationManager(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class GeolocationPermissionRequest : GObject.Object
    {
        protected internal GeolocationPermissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class HitTestResult : GObject.Object
    {
        protected internal HitTestResult(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class InputMethodContext : GObject.Object
    {
        protected internal InputMethodContext(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class MediaKeySystemPermissionRequest : GObject.Object
    {
        protected internal MediaKeySystemPermissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class Settings : GObject.Object
    {
        protected internal Settings(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebResource : GObject.Object
    {
        /// <summary>
        /// WebView.GetMainResource wraps its pointer as this class, giving null instead when the
        /// native getter returns a zero pointer.
        /// </summary>
        protected internal WebResource(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        /// <summary>
        /// The response of the resource's load, null before it arrives.
        /// </summary>
        public URIResponse? GetResponse()
        {
            // WrapNullableHandle maps a zero pointer to null instead of a wrapper; false is the
            // ownership flag, as in WebView.GetMainResource.
            return GObject.Internal.ObjectWrapper.WrapNullableHandle<URIResponse>(WebKit.Internal.WebResource.GetResponse(Handle), false);
        }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebsiteDataAccessPermissionRequest : GObject.Object
    {
        protected internal WebsiteDataAccessPermissionRequest(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebsiteDataManager : GObject.Object
    {
        protected internal WebsiteDataManager(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WebsitePolicies : GObject.Object
    {
        protected internal WebsitePolicies(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class WindowProperties : GObject.Object
    {
        protected internal WindowProperties(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public class NavigationPolicyDecision : PolicyDecision
    {
        /// <summary>
        /// In the WebKit API, decide-policy passes an instance of this native type for the
        /// NavigationAction and NewWindowAction decision kinds.
        /// </summary>
        protected internal NavigationPolicyDecision(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        /// <summary>
        /// Static methods are not inherited virtually, so this declaration makes
        /// NavigationPolicyDecision.GetGType() return this type's id rather than PolicyDecision's;
        /// new suppresses the hiding warning.
        /// </summary>
        public static new GObject.Type GetGType() => WebKit.Internal.NavigationPolicyDecision.GetGType();
    }

    // Boxed records that the type registration names.

    public sealed class ApplicationInfo { }
    public sealed class Credential { }
    public sealed class Feature { }
    public sealed class FeatureList { }
    public sealed class GeolocationPosition { }
    public sealed class ITPFirstParty { }
    public sealed class ITPThirdParty { }
    public sealed class InputMethodUnderline { }
    public sealed class MemoryPressureSettings
    {
        public IntPtr Handle { get; }
    }
    public sealed class NavigationAction { }
    public sealed class WebViewSessionState { }
    public sealed class WebsiteData { }
}

namespace WebKit.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Entry-point names follow the managed name: "webkit_", the words of the class name in lower
    /// case joined by underscores, then "_get_type", so AuthenticationRequest binds
    /// webkit_authentication_request_get_type.
    /// </summary>
    public class AuthenticationRequest { [DllImport("WebKit", EntryPoint = "webkit_authentication_request_get_type")] public static extern nuint GetGType(); }
    public class AutomationSession { [DllImport("WebKit", EntryPoint = "webkit_automation_session_get_type")] public static extern nuint GetGType(); }
    public class BackForwardList { [DllImport("WebKit", EntryPoint = "webkit_back_forward_list_get_type")] public static extern nuint GetGType(); }
    public class BackForwardListItem { [DllImport("WebKit", EntryPoint = "webkit_back_forward_list_item_get_type")] public static extern nuint GetGType(); }
    public class ClipboardPermissionRequest { [DllImport("WebKit", EntryPoint = "webkit_clipboard_permission_request_get_type")] public static extern nuint GetGType(); }
    public class ColorChooserRequest { [DllImport("WebKit", EntryPoint = "webkit_color_chooser_request_get_type")] public static extern nuint GetGType(); }
    public class ContextMenu { [DllImport("WebKit", EntryPoint = "webkit_context_menu_get_type")] public static extern nuint GetGType(); }
    public class ContextMenuItem { [DllImport("WebKit", EntryPoint = "webkit_context_menu_item_get_type")] public static extern nuint GetGType(); }
    public class CookieManager { [DllImport("WebKit", EntryPoint = "webkit_cookie_manager_get_type")] public static extern nuint GetGType(); }
    public class DeviceInfoPermissionRequest { [DllImport("WebKit", EntryPoint = "webkit_device_info_permission_request_get_type")] public static extern nuint GetGType(); }
    public class Download { [DllImport("WebKit", EntryPoint = "webkit_download_get_type")] public static extern nuint GetGType(); }
    public class EditorState { [DllImport("WebKit", EntryPoint = "webkit_editor_state_get_type")] public static extern nuint GetGType(); }
    public class FaviconDatabase { [DllImport("WebKit", EntryPoint = "webkit_favicon_database_get_type")] public static extern nuint GetGType(); }
    public class FileChooserRequest { [DllImport("WebKit", EntryPoint = "webkit_file_chooser_request_get_type")] public static extern nuint GetGType(); }
    public class FindController { [DllImport("WebKit", EntryPoint = "webkit_find_controller_get_type")] public static extern nuint GetGType(); }
    public class FormSubmissionRequest { [DllImport("WebKit", EntryPoint = "webkit_form_submission_request_get_type")] public static extern nuint GetGType(); }
    public class GeolocationManager { [DllImport("WebKit", EntryPoint = "webkit_geolocation_manager_get_type")] public static extern nuint GetGType(); }
    public class GeolocationPermissionRequest { [DllImport("WebKit", EntryPoint = "webkit_geolocation_permission_request_get_type")] public static extern nuint GetGType(); }
    public class HitTestResult { [DllImport("WebKit", EntryPoint = "webkit_hit_test_result_get_type")] public static extern nuint GetGType(); }
    public class InputMethodContext { [DllImport("WebKit", EntryPoint = "webkit_input_method_context_get_type")] public static extern nuint GetGType(); }
    public class MediaKeySystemPermissionRequest { [DllImport("WebKit", EntryPoint = "webkit_media_key_system_permission_request_get_type")] public static extern nuint GetGType(); }
    public class Settings { [DllImport("WebKit", EntryPoint = "webkit_settings_get_type")] public static extern nuint GetGType(); }
    public class WebResource
    {
        [DllImport("WebKit", EntryPoint = "webkit_web_resource_get_type")] public static extern nuint GetGType();
        /// <summary>
        /// GetResponse is the only entry point in this namespace block besides the GetGType ones; a
        /// zero pointer from it becomes null in the managed WebResource.GetResponse.
        /// </summary>
        [DllImport("WebKit", EntryPoint = "webkit_web_resource_get_response")] public static extern IntPtr GetResponse(IntPtr resource);
    }
    public class WebsiteDataAccessPermissionRequest { [DllImport("WebKit", EntryPoint = "webkit_website_data_access_permission_request_get_type")] public static extern nuint GetGType(); }
    public class WebsiteDataManager { [DllImport("WebKit", EntryPoint = "webkit_website_data_manager_get_type")] public static extern nuint GetGType(); }
    public class WebsitePolicies { [DllImport("WebKit", EntryPoint = "webkit_website_policies_get_type")] public static extern nuint GetGType(); }
    public class WindowProperties { [DllImport("WebKit", EntryPoint = "webkit_window_properties_get_type")] public static extern nuint GetGType(); }
    /// <summary>
    /// From here on the entry points belong to the boxed-record classes declared in WebKit; they
    /// return type ids in the same way.
    /// </summary>
    public class ApplicationInfo { [DllImport("WebKit", EntryPoint = "webkit_application_info_get_type")] public static extern nuint GetGType(); }
    public class Credential { [DllImport("WebKit", EntryPoint = "webkit_credential_get_type")] public static extern nuint GetGType(); }
    public class Feature { [DllImport("WebKit", EntryPoint = "webkit_feature_get_type")] public static extern nuint GetGType(); }
    public class FeatureList { [DllImport("WebKit", EntryPoint = "webkit_feature_list_get_type")] public static extern nuint GetGType(); }
    public class GeolocationPosition { [DllImport("WebKit", EntryPoint = "webkit_geolocation_position_get_type")] public static extern nuint GetGType(); }
    /// <summary>
    /// ITP is lowered as a single word, so ITPFirstParty binds webkit_itp_first_party_get_type
    /// rather than splitting each capital.
    /// </summary>
    public class ITPFirstParty { [DllImport("WebKit", EntryPoint = "webkit_itp_first_party_get_type")] public static extern nuint GetGType(); }
    public class ITPThirdParty { [DllImport("WebKit", EntryPoint = "webkit_itp_third_party_get_type")] public static extern nuint GetGType(); }
    public class InputMethodUnderline { [DllImport("WebKit", EntryPoint = "webkit_input_method_underline_get_type")] public static extern nuint GetGType(); }
    public class MemoryPressureSettings { [DllImport("WebKit", EntryPoint = "webkit_memory_pressure_settings_get_type")] public static extern nuint GetGType(); }
    public class NavigationAction { [DllImport("WebKit", EntryPoint = "webkit_navigation_action_get_type")] public static extern nuint GetGType(); }
    public class WebViewSessionState { [DllImport("WebKit", EntryPoint = "webkit_web_view_session_state_get_type")] public static extern nuint GetGType(); }
    public class WebsiteData { [DllImport("WebKit", EntryPoint = "webkit_website_data_get_type")] public static extern nuint GetGType(); }
}
