/*
 * Fills the shared TypeDictionary with pairs of a managed WebKit wrapper type and its native
 * GType. RegisterTypes makes one Register call per type, each passing a native get_type binding
 * and Linux as the only supported platform. Register checks the running OS before calling anything
 * native, so on other systems the get_type functions are never invoked. It also discards any
 * exception, so one failing lookup leaves only that type unregistered while the remaining calls
 * still run.
 */
namespace WebKit.Internal {
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;

	#region Dependencies
	using GObject.Internal;
	#endregion

	internal class TypeRegistration
	{
		/// <summary>
		/// Every entry names Linux alone, so on macOS or Windows this method adds nothing and never
		/// calls into the native library.
		/// </summary>
		internal static void RegisterTypes()
		{
			// The type argument is the public wrapper class and the delegate is the matching
			// get_type binding from WebKit.Internal; pairing the wrong two would store a wrong
			// GType without any error.
			Register<WebKit.AuthenticationRequest>(AuthenticationRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.AutomationSession>(AutomationSession.GetGType, OSPlatform.Linux);
			Register<WebKit.BackForwardList>(BackForwardList.GetGType, OSPlatform.Linux);
			Register<WebKit.BackForwardListItem>(BackForwardListItem.GetGType, OSPlatform.Linux);
			Register<WebKit.ClipboardPermissionRequest>(ClipboardPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.ColorChooserRequest>(ColorChooserRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.ContextMenu>(ContextMenu.GetGType, OSPlatform.Linux);
			Register<WebKit.ContextMenuItem>(ContextMenuItem.GetGType, OSPlatform.Linux);
			Register<WebKit.CookieManager>(CookieManager.GetGType, OSPlatform.Linux);
			Register<WebKit.DeviceInfoPermissionRequest>(DeviceInfoPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.Download>(Download.GetGType, OSPlatform.Linux);
			Register<WebKit.EditorState>(EditorState.GetGType, OSPlatform.Linux);
			Register<WebKit.FaviconDatabase>(FaviconDatabase.GetGType, OSPlatform.Linux);
			Register<WebKit.FileChooserRequest>(FileChooserRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.FindController>(FindController.GetGType, OSPlatform.Linux);
			Register<WebKit.FormSubmissionRequest>(FormSubmissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.GeolocationManager>(GeolocationManager.GetGType, OSPlatform.Linux);
			Register<WebKit.GeolocationPermissionRequest>(GeolocationPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.HitTestResult>(HitTestResult.GetGType, OSPlatform.Linux);
			Register<WebKit.InputMethodContext>(InputMethodContext.GetGType, OSPlatform.Linux);
			Register<WebKit.MediaKeySystemPermissionRequest>(MediaKeySystemPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.NavigationPolicyDecision>(NavigationPolicyDecision.GetGType, OSPlatform.Linux);
			Register<WebKit.NetworkSession>(NetworkSession.GetGType, OSPlatform.Linux);
			Register<WebKit.Notification>(Notification.GetGType, OSPlatform.Linux);
			Register<WebKit.NotificationPermissionRequest>(NotificationPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.OptionMenu>(OptionMenu.GetGType, OSPlatform.Linux);
			Register<WebKit.PointerLockPermissionRequest>(PointerLockPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.PolicyDecision>(PolicyDecision.GetGType, OSPlatform.Linux);
			Register<WebKit.PrintOperation>(PrintOperation.GetGType, OSPlatform.Linux);
			Register<WebKit.ResponsePolicyDecision>(ResponsePolicyDecision.GetGType, OSPlatform.Linux);
			Register<WebKit.SecurityManager>(SecurityManager.GetGType, OSPlatform.Linux);
			Register<WebKit.Settings>(Settings.GetGType, OSPlatform.Linux);
			Register<WebKit.URIRequest>(URIRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.URIResponse>(URIResponse.GetGType, OSPlatform.Linux);
			Register<WebKit.URISchemeRequest>(URISchemeRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.URISchemeResponse>(URISchemeResponse.GetGType, OSPlatform.Linux);
			Register<WebKit.UserContentFilterStore>(UserContentFilterStore.GetGType, OSPlatform.Linux);
			Register<WebKit.UserContentManager>(UserContentManager.GetGType, OSPlatform.Linux);
			Register<WebKit.UserMediaPermissionRequest>(UserMediaPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.UserMessage>(UserMessage.GetGType, OSPlatform.Linux);
			Register<WebKit.WebContext>(WebContext.GetGType, OSPlatform.Linux);
			Register<WebKit.WebInspector>(WebInspector.GetGType, OSPlatform.Linux);
			Register<WebKit.WebResource>(WebResource.GetGType, OSPlatform.Linux);
			// WebView and WebViewBase get separate entries, each keyed by its own System.Type.
			Register<WebKit.WebView>(WebView.GetGType, OSPlatform.Linux);
			Register<WebKit.WebViewBase>(WebViewBase.GetGType, OSPlatform.Linux);
			Register<WebKit.WebsiteDataAccessPermissionRequest>(WebsiteDataAccessPermissionRequest.GetGType, OSPlatform.Linux);
			Register<WebKit.WebsiteDataManager>(WebsiteDataManager.GetGType, OSPlatform.Linux);
			Register<WebKit.WebsitePolicies>(WebsitePolicies.GetGType, OSPlatform.Linux);
			Register<WebKit.WindowProperties>(WindowProperties.GetGType, OSPlatform.Linux);
			Register<WebKit.ApplicationInfo>(ApplicationInfo.GetGType, OSPlatform.Linux);
			Register<WebKit.Credential>(Credential.GetGType, OSPlatform.Linux);
			Register<WebKit.Feature>(Feature.GetGType, OSPlatform.Linux);
			Register<WebKit.FeatureList>(FeatureList.GetGType, OSPlatform.Linux);
			Register<WebKit.GeolocationPosition>(GeolocationPosition.GetGType, OSPlatform.Linux);
			Register<WebKit.ITPFirstParty>(ITPFirstParty.GetGType, OSPlatform.Linux);
			Register<WebKit.ITPThirdParty>(ITPThirdParty.GetGType, OSPlatform.Linux);
			Register<WebKit.InputMethodUnderline>(InputMethodUnderline.GetGType, OSPlatform.Linux);
			Register<WebKit.MemoryPressureSettings>(MemoryPressureSettings.GetGType, OSPlatform.Linux);
			Register<WebKit.NavigationAction>(NavigationAction.GetGType, OSPlatform.Linux);
			Register<WebKit.NetworkProxySettings>(NetworkProxySettings.GetGType, OSPlatform.Linux);
			Register<WebKit.OptionMenuItem>(OptionMenuItem.GetGType, OSPlatform.Linux);
			Register<WebKit.PermissionStateQuery>(PermissionStateQuery.GetGType, OSPlatform.Linux);
			Register<WebKit.ScriptDialog>(ScriptDialog.GetGType, OSPlatform.Linux);
			Register<WebKit.ScriptMessageReply>(ScriptMessageReply.GetGType, OSPlatform.Linux);
			Register<WebKit.SecurityOrigin>(SecurityOrigin.GetGType, OSPlatform.Linux);
			Register<WebKit.UserContentFilter>(UserContentFilter.GetGType, OSPlatform.Linux);
			Register<WebKit.UserScript>(UserScript.GetGType, OSPlatform.Linux);
			Register<WebKit.UserStyleSheet>(UserStyleSheet.GetGType, OSPlatform.Linux);
			Register<WebKit.WebViewSessionState>(WebViewSessionState.GetGType, OSPlatform.Linux);
			Register<WebKit.WebsiteData>(WebsiteData.GetGType, OSPlatform.Linux);
		}

		/// <summary>
		/// T is generic only so that typeof(T) can serve as the dictionary key, and the class
		/// constraint limits it to reference types. getType arrives as a delegate rather than a
		/// value so that it runs only after the platform check. With no platforms given, Any
		/// returns false and nothing is registered.
		/// </summary>
		static void Register<T>(Func<nuint> getType, params OSPlatform[] supportedPlatforms) where T : class
		{
			// Any exception is discarded, such as DllNotFoundException or
			// EntryPointNotFoundException from getType or one thrown by TypeDictionary.Add. That
			// type is then left unregistered, and RegisterTypes goes on to the next call.
			try {
				// IsOSPlatform is passed as a method group, so the test passes if the running OS
				// matches any of the listed platforms.
				if (supportedPlatforms.Any(RuntimeInformation.IsOSPlatform)) {
					// getType runs here and calls into the native library; its nuint result is
					// wrapped in a GObject.Type and stored under the wrapper's System.Type.
					TypeDictionary.Add(typeof(T), new GObject.Type(getType()));
				}
			} catch (Exception) {
			}
		}
	}
}
