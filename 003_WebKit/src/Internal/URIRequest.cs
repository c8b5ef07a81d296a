/*
 * Declares P/Invoke bindings to WebKit's URI request functions for reading the GType, headers,
 * HTTP method and URI, for replacing the URI, and for creating a request from a URI string.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using static GLib.AbiStructExtension;

	#region Dependencies
	using Soup.Internal;
	using GLib.Internal;
	#endregion

	/// <summary>
	/// These attributes let platform analyzers flag calls on macOS and Windows, in line with the
	/// Linux-only type registration.
	/// </summary>
	[UnsupportedOSPlatform("OSX")]
	[UnsupportedOSPlatform("Windows")]
	public class URIRequest
	{
		[DllImport("WebKit", EntryPoint = "webkit_uri_request_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_uri_request_get_http_headers")]
		public static extern MessageHeadersUnownedHandle GetHttpHeaders(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_request_get_http_method")]
		[Version("2.12")]
		public static extern NonNullableUtf8StringUnownedHandle GetHttpMethod(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_request_get_uri")]
		public static extern NonNullableUtf8StringUnownedHandle GetUri(IntPtr request);

		[DllImport("WebKit", EntryPoint = "webkit_uri_request_set_uri")]
		public static extern void SetUri(IntPtr request, NonNullableUtf8StringHandle uri);

		/// <summary>
		/// This returns a bare pointer rather than a SafeHandle, so the caller decides how the new
		/// object's lifetime is managed.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_request_new")]
		public static extern IntPtr New(NonNullableUtf8StringHandle uri);
	}
}
