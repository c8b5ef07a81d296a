/*
 * Wraps a native request for a URI scheme: its getters expose the scheme, path, URI, HTTP method,
 * headers, body and web view, and a Finish method answers it. Finish sends a stream with its
 * length and an optional content type, FinishError answers with a GLib error, and
 * FinishWithResponse hands over a prepared URISchemeResponse.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URISchemeRequest : GObject.Object, GObject.GTypeProvider {

		/// <summary>
		/// Instances are built only from native pointers or construct arguments; there is no public
		/// factory here.
		/// </summary>
		protected internal URISchemeRequest (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal URISchemeRequest (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.URISchemeRequest.GetGType ();
		}

		/// <summary>
		/// contentType may be null and goes over as a null string. streamLength is passed
		/// unchanged.
		/// </summary>
		public void Finish(Gio.InputStream stream, long streamLength, string contentType) {
			using var contentType_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (contentType);
			// The native content type string is disposed when Finish returns, after the native
			// call has been made.
			WebKit.Internal.URISchemeRequest.Finish(Handle, stream.Handle, streamLength, contentType_native);
		}

		[VersionAttribute("2.2")]
		public void FinishError(GLib.Error error) {
			WebKit.Internal.URISchemeRequest.FinishError(Handle, error.Handle);
		}

		[VersionAttribute("2.36")]
		public void FinishWithResponse(WebKit.URISchemeResponse response) {
			WebKit.Internal.URISchemeRequest.FinishWithResponse(Handle, response.Handle);
		}

		[VersionAttribute("2.40")]
		public Gio.InputStream? GetHttpBody() {
			// true: the wrapper takes ownership of the returned stream reference. A request
			// without a body (GET) gives null.
			return GObject.Internal.ObjectWrapper.WrapNullableHandle<Gio.InputStream>(WebKit.Internal.URISchemeRequest.GetHttpBody(Handle), true);
		}

		[VersionAttribute("2.36")]
		public Soup.MessageHeaders GetHttpHeaders() {
			// OwnedCopy gives the returned MessageHeaders a handle of its own, separate from the
			// one the native getter returns.
			return new Soup.MessageHeaders(WebKit.Internal.URISchemeRequest.GetHttpHeaders(Handle).OwnedCopy());
		}

		[VersionAttribute("2.36")]
		public string GetHttpMethod() {
			return WebKit.Internal.URISchemeRequest.GetHttpMethod(Handle).ConvertToString();
		}

		public string GetPath() {
			return WebKit.Internal.URISchemeRequest.GetPath(Handle).ConvertToString();
		}

		public string GetScheme() {
			return WebKit.Internal.URISchemeRequest.GetScheme(Handle).ConvertToString();
		}

		public string GetUri() {
			return WebKit.Internal.URISchemeRequest.GetUri(Handle).ConvertToString();
		}

		public WebKit.WebView GetWebView() {
			// false: the wrapper does not take ownership of the returned web view reference.
			return GObject.Internal.ObjectWrapper.WrapHandle<WebKit.WebView>(WebKit.Internal.URISchemeRequest.GetWebView(Handle), false);
		}

	}
}
