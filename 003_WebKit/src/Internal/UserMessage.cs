/*
 * Declares the native WebKit entry points for user messages, custom URI scheme requests and
 * responses, and web contexts, plus one class that bridges a managed scheme handler to native
 * code. A managed WebKit.URISchemeRequestCallback goes into
 * URISchemeRequestCallbackNotifiedHandler, whose NativeCallback and DestroyNotify fit the callback
 * and destroy-notify parameters of WebContext.RegisterUriScheme. When native code calls
 * NativeCallback with a request pointer, the handler wraps it as a managed URISchemeRequest and
 * passes it to the managed callback. That callback can answer through Finish, FinishError or
 * FinishWithResponse. Most other members take the native object as a raw IntPtr and return raw
 * pointers or handle types.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib.Internal;

	/// <summary>
	/// Native entry points for user messages, custom-scheme requests and responses, and web
	/// contexts.
	/// </summary>
	public class UserMessage {
		/// <summary>
		/// Returns the native type id of user messages as a pointer-sized unsigned integer, the
		/// same shape as every other GetGType entry point here.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_message_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_user_message_new")]
		public static extern IntPtr New(NonNullableUtf8StringHandle name, VariantHandle parameters);

		/// <summary>
		/// Like New, but fdList is passed to native code as it stands, so the caller supplies the
		/// address of the descriptor list itself; GetFdList reads it back as a raw pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_message_new_with_fd_list")]
		public static extern IntPtr NewWithFdList(NonNullableUtf8StringHandle name, VariantHandle parameters, IntPtr fdList);

		[DllImport("WebKit", EntryPoint = "webkit_user_message_get_fd_list")]
		public static extern IntPtr GetFdList(IntPtr message);

		/// <summary>
		/// The name comes back in an unowned-handle type, unlike the owned handles WebView.LoadHtml
		/// creates for the strings it sends, so it is read while the message is alive.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_message_get_name")]
		public static extern NonNullableUtf8StringUnownedHandle GetName(IntPtr message);

		[DllImport("WebKit", EntryPoint = "webkit_user_message_get_parameters")]
		public static extern VariantUnownedHandle GetParameters(IntPtr message);

		/// <summary>
		/// Both the message being answered and the reply cross as raw pointers; the reply is a
		/// second user-message instance, such as one built with New.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_message_send_reply")]
		public static extern void SendReply(IntPtr message, IntPtr reply);
	}

	/// <summary>
	/// Native shape of a scheme callback, a request pointer and an opaque user-data pointer; the
	/// handler class below ignores the user data and reaches its state through its closure instead.
	/// </summary>
	public delegate void URISchemeRequestCallback(IntPtr request, IntPtr userData);

	/// <summary>
	/// Keeps the managed callback alive until the context drops it through DestroyNotify.
	/// </summary>
	public class URISchemeRequestCallbackNotifiedHandler {
		/// <summary>
		/// The caller's handler, invoked once for each call of NativeCallback, after the request
		/// pointer is wrapped.
		/// </summary>
		private readonly WebKit.URISchemeRequestCallback managedCallback;
		/// <summary>
		/// Roots this object from construction until DestroyNotify frees it; left non-readonly so
		/// Free acts on this stored struct and not on a defensive copy.
		/// </summary>
		private GCHandle gch;
		/// <summary>
		/// Given to native code as a function pointer; because the GCHandle keeps this object, and
		/// so this delegate, reachable, the pointer stays callable until DestroyNotify runs.
		/// </summary>
		public URISchemeRequestCallback NativeCallback;
		/// <summary>
		/// Native code must call this at most once, since GCHandle.Free throws
		/// InvalidOperationException on a handle already freed, and must not call NativeCallback
		/// after it.
		/// </summary>
		public DestroyNotify DestroyNotify;

		public URISchemeRequestCallbackNotifiedHandler(WebKit.URISchemeRequestCallback managed)
		{
			managedCallback = managed;
			// Without this root the delegates below could be collected while native code still
			// holds their function pointers, and a later request would call into freed thunks.
			gch = GCHandle.Alloc(this);
			// The user-data argument is discarded; the request is wrapped with false as the
			// ownership flag, as WebView's getters do, in contrast to the true that
			// SendMessageToPageFinish passes for its reply.
			NativeCallback = (request, _) =>
			{
				try {
					managedCallback(GObject.Internal.ObjectWrapper.WrapHandle<WebKit.URISchemeRequest>(request, false));
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
				}
			};
			// The user-data argument is ignored; once the handle is freed nothing here roots this
			// object, so the managed callback and both delegates become collectable.
			DestroyNotify = _ => gch.Free();
		}
	}

	/// <summary>
	/// Native entry points for one request on a registered scheme; a handler answers it through
	/// Finish, FinishError or FinishWithResponse and reads the rest through the getters.
	/// </summary>
	public class URISchemeRequest {
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Answers with a stream given as a raw pointer, its length as a 64-bit signed count, and a
		/// content type that may be null.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_finish")]
		public static extern void Finish(IntPtr request, IntPtr stream, long streamLength, NullableUtf8StringHandle contentType);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_finish_error")]
		public static extern void FinishError(IntPtr request, ErrorHandle error);

		/// <summary>
		/// Answers with a response built through URISchemeResponse.New and its setters, which can
		/// carry a status and headers as well as the stream.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_finish_with_response")]
		public static extern void FinishWithResponse(IntPtr request, IntPtr response);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_http_body")]
		public static extern IntPtr GetHttpBody(IntPtr request);

		/// <summary>
		/// Headers come back as an unowned libsoup header handle, the same type that SetHttpHeaders
		/// on a response accepts.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_http_headers")]
		public static extern Soup.Internal.MessageHeadersUnownedHandle GetHttpHeaders(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_http_method")]
		public static extern NonNullableUtf8StringUnownedHandle GetHttpMethod(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_path")]
		public static extern NonNullableUtf8StringUnownedHandle GetPath(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_scheme")]
		public static extern NonNullableUtf8StringUnownedHandle GetScheme(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_uri")]
		public static extern NonNullableUtf8StringUnownedHandle GetUri(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_request_get_web_view")]
		public static extern IntPtr GetWebView(IntPtr request);
	}

	/// <summary>
	/// A response is built with New from an input stream and its length, configured with the
	/// setters, then handed to URISchemeRequest.FinishWithResponse.
	/// </summary>
	public class URISchemeResponse {
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_response_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_response_new")]
		public static extern IntPtr New(IntPtr inputStream, long streamLength);

		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_response_set_content_type")]
		public static extern void SetContentType(IntPtr response, NonNullableUtf8StringHandle contentType);

		/// <summary>
		/// The response takes over the headers' reference.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_response_set_http_headers")]
		public static extern void SetHttpHeaders(IntPtr response, Soup.Internal.MessageHeadersUnownedHandle headers);

		/// <summary>
		/// The status code is an unsigned 32-bit number; the reason phrase may be null, as its
		/// nullable handle type allows.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_scheme_response_set_status")]
		public static extern void SetStatus(IntPtr response, uint statusCode, NullableUtf8StringHandle reasonPhrase);
	}

	public class WebContext {
		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_web_context_new")]
		public static extern IntPtr New();

		/// <summary>
		/// GetDefault returns the shared default context, while New creates a separate one; both
		/// come back as raw pointers.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_default")]
		public static extern IntPtr GetDefault();

		[DllImport("WebKit", EntryPoint = "webkit_web_context_add_path_to_sandbox")]
		public static extern void AddPathToSandbox(IntPtr context, NonNullablePlatformStringHandle path, bool readOnly);

		/// <summary>
		/// The enum crosses as its integer value, so CacheModel's numbers must equal the native
		/// constants; SetCacheModel uses the same mapping.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_cache_model")]
		public static extern WebKit.CacheModel GetCacheModel(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_geolocation_manager")]
		public static extern IntPtr GetGeolocationManager(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_network_session_for_automation")]
		public static extern IntPtr GetNetworkSessionForAutomation(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_security_manager")]
		public static extern IntPtr GetSecurityManager(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_spell_checking_enabled")]
		public static extern bool GetSpellCheckingEnabled(IntPtr context);

		/// <summary>
		/// Comes back as a null-terminated UTF-8 string array in an unowned handle;
		/// SetSpellCheckingLanguages and SetPreferredLanguages send the same array shape in a plain
		/// handle.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_spell_checking_languages")]
		public static extern Utf8StringArrayNullTerminatedUnownedHandle GetSpellCheckingLanguages(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_get_time_zone_override")]
		public static extern NonNullableUtf8StringUnownedHandle GetTimeZoneOverride(IntPtr context);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_initialize_notification_permissions")]
		public static extern void InitializeNotificationPermissions(IntPtr context, IntPtr allowedOrigins, IntPtr disallowedOrigins);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_is_automation_allowed")]
		public static extern bool IsAutomationAllowed(IntPtr context);

		/// <summary>
		/// The callback is marshalled to a function pointer that native code keeps after this call
		/// returns, so the delegate must stay reachable until userDataDestroyFunc runs;
		/// URISchemeRequestCallbackNotifiedHandler's NativeCallback and DestroyNotify fit these two
		/// parameters.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_context_register_uri_scheme")]
		public static extern void RegisterUriScheme(IntPtr context, NonNullableUtf8StringHandle scheme, URISchemeRequestCallback callback, IntPtr userData, DestroyNotify userDataDestroyFunc);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_send_message_to_all_extensions")]
		public static extern void SendMessageToAllExtensions(IntPtr context, IntPtr message);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_automation_allowed")]
		public static extern void SetAutomationAllowed(IntPtr context, bool allowed);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_cache_model")]
		public static extern void SetCacheModel(IntPtr context, WebKit.CacheModel cacheModel);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_preferred_languages")]
		public static extern void SetPreferredLanguages(IntPtr context, Utf8StringArrayNullTerminatedHandle languages);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_spell_checking_enabled")]
		public static extern void SetSpellCheckingEnabled(IntPtr context, bool enabled);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_spell_checking_languages")]
		public static extern void SetSpellCheckingLanguages(IntPtr context, Utf8StringArrayNullTerminatedHandle languages);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_web_process_extensions_directory")]
		public static extern void SetWebProcessExtensionsDirectory(IntPtr context, NonNullableUtf8StringHandle directory);

		[DllImport("WebKit", EntryPoint = "webkit_web_context_set_web_process_extensions_initialization_user_data")]
		public static extern void SetWebProcessExtensionsInitializationUserData(IntPtr context, VariantHandle userData);
	}
}
