/*
 * Declares P/Invoke bindings for the WebKit network session and its proxy settings record, each
 * mapped by EntryPoint to a C function of the native WebKit library. Session calls take the
 * session as a raw IntPtr. Objects they return, such as the cookie manager, the website data
 * manager or a download, also come back as raw pointers, so no handle decides who frees them.
 * Proxy settings travel as NetworkProxySettingsHandle instead: New and Copy return owned handles
 * that free the record when released, and SetProxySettings accepts any handle of that family.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib.Internal;

	/// <summary>
	/// Native entry points for network sessions. Each instance method takes the session pointer
	/// first.
	/// </summary>
	public class NetworkSession {
		/// <summary>
		/// The GType is pointer-sized in GLib, which is why nuint is the return type.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Both directories are nullable string handles, so either may be passed as a null string.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_new")]
		public static extern IntPtr New(NullableUtf8StringHandle dataDirectory, NullableUtf8StringHandle cacheDirectory);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_new_ephemeral")]
		public static extern IntPtr NewEphemeral();

		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_default")]
		public static extern IntPtr GetDefault();

		/// <summary>
		/// Unlike the other calls here, this one takes no session, only a raw settings pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_set_memory_pressure_settings")]
		public static extern void SetMemoryPressureSettings(IntPtr settings);

		/// <summary>
		/// The certificate is passed as a raw pointer, while host must be a non-null string.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_allow_tls_certificate_for_host")]
		public static extern void AllowTlsCertificateForHost(IntPtr session, IntPtr certificate, NonNullableUtf8StringHandle host);

		/// <summary>
		/// The result is a raw pointer, so the caller must decide how to hold it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_download_uri")]
		public static extern IntPtr DownloadUri(IntPtr session, NonNullableUtf8StringHandle uri);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_cookie_manager")]
		public static extern IntPtr GetCookieManager(IntPtr session);

		/// <summary>
		/// Default bool marshalling uses a 4-byte int, which matches the native gboolean return.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_itp_enabled")]
		public static extern bool GetItpEnabled(IntPtr session);

		/// <summary>
		/// Read this inside the async callback. A failure comes back through error as an owned
		/// handle, while the summary itself returns as a raw pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_itp_summary_finish")]
		public static extern IntPtr GetItpSummaryFinish(IntPtr session, IntPtr result, out ErrorOwnedHandle error);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_persistent_credential_storage_enabled")]
		public static extern bool GetPersistentCredentialStorageEnabled(IntPtr session);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_tls_errors_policy")]
		public static extern WebKit.TLSErrorsPolicy GetTlsErrorsPolicy(IntPtr session);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_get_website_data_manager")]
		public static extern IntPtr GetWebsiteDataManager(IntPtr session);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_is_ephemeral")]
		public static extern bool IsEphemeral(IntPtr session);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_prefetch_dns")]
		public static extern void PrefetchDns(IntPtr session, NonNullableUtf8StringHandle hostname);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_set_itp_enabled")]
		public static extern void SetItpEnabled(IntPtr session, bool enabled);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_set_persistent_credential_storage_enabled")]
		public static extern void SetPersistentCredentialStorageEnabled(IntPtr session, bool enabled);

		/// <summary>
		/// proxySettings is nullable. NetworkProxySettingsUnownedHandle.NullHandle passes a zero
		/// pointer without building any record.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_session_set_proxy_settings")]
		public static extern void SetProxySettings(IntPtr session, WebKit.NetworkProxyMode proxyMode, NetworkProxySettingsHandle? proxySettings);

		[DllImport("WebKit", EntryPoint = "webkit_network_session_set_tls_errors_policy")]
		public static extern void SetTlsErrorsPolicy(IntPtr session, WebKit.TLSErrorsPolicy policy);
	}

	/// <summary>
	/// Proxy settings are a boxed record, so they are held through the handle types rather than raw
	/// pointers.
	/// </summary>
	public class NetworkProxySettings {
		[DllImport("WebKit", EntryPoint = "webkit_network_proxy_settings_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// ignoreHosts is marshalled as a NULL-terminated array of UTF-8 strings. The record comes
		/// back owned by the returned handle.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_proxy_settings_new")]
		public static extern NetworkProxySettingsOwnedHandle New(NullableUtf8StringHandle defaultProxyUri, Utf8StringArrayNullTerminatedHandle ignoreHosts);

		/// <summary>
		/// Changes the record in place, so the handle must still be valid during the call.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_proxy_settings_add_proxy_for_scheme")]
		public static extern void AddProxyForScheme(NetworkProxySettingsHandle proxySettings, NonNullableUtf8StringHandle scheme, NonNullableUtf8StringHandle proxyUri);

		/// <summary>
		/// The copy belongs to the returned handle and lives on after the source is released.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_proxy_settings_copy")]
		public static extern NetworkProxySettingsOwnedHandle Copy(NetworkProxySettingsHandle proxySettings);

		/// <summary>
		/// An owned handle frees its record itself when released through Boxed.Free. Call this only
		/// on a record that no owned handle holds.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_network_proxy_settings_free")]
		public static extern void Free(NetworkProxySettingsHandle proxySettings);
	}
}
