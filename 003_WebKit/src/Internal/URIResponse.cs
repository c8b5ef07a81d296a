/*
 * Declares P/Invoke bindings that read a WebKit URI response: its GType, content length, headers,
 * MIME type, status code, suggested file name and URI; no setters are bound.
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

	[UnsupportedOSPlatform("OSX")]
	[UnsupportedOSPlatform("Windows")]
	public class URIResponse
	{
		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The length comes back as an unsigned 64-bit value, so it is never negative.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_content_length")]
		public static extern ulong GetContentLength(IntPtr response);

		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_http_headers")]
		[Version("2.6")]
		public static extern MessageHeadersUnownedHandle GetHttpHeaders(IntPtr response);

		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_mime_type")]
		public static extern NonNullableUtf8StringUnownedHandle GetMimeType(IntPtr response);

		/// <summary>
		/// The status code is returned as a plain unsigned integer, with no mapping to an enum.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_status_code")]
		public static extern uint GetStatusCode(IntPtr response);

		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_suggested_filename")]
		public static extern NonNullableUtf8StringUnownedHandle GetSuggestedFilename(IntPtr response);

		[DllImport("WebKit", EntryPoint = "webkit_uri_response_get_uri")]
		public static extern NonNullableUtf8StringUnownedHandle GetUri(IntPtr response);
	}
}
