/*
 * Wraps a native WebKit URI request: New builds one from a URI string and takes ownership of the
 * returned reference, the getters convert native strings to managed ones, and the URI can be
 * changed either by SetUri or through the GObject uri property.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URIRequest : GObject.Object, GObject.GTypeProvider {

		public static WebKit.URIRequest New(string uri) {
			// The native copy of uri is disposed when New returns, after the native constructor
			// has been called.
			using var uri_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (uri);
			// true marks the reference returned by the native constructor as owned by the new
			// wrapper.
			return new WebKit.URIRequest(WebKit.Internal.URIRequest.New(uri_native), true);
		}

		protected internal URIRequest (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal URIRequest (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.URIRequest.GetGType ();
		}

		public Soup.MessageHeaders? GetHttpHeaders() {
			// OwnedCopy gives the returned MessageHeaders a handle of its own rather than the
			// request's handle. A request that is not HTTP (about:blank, say) has none: null.
			var headers = WebKit.Internal.URIRequest.GetHttpHeaders(Handle);
			return headers.IsInvalid ? null : new Soup.MessageHeaders(headers.OwnedCopy());
		}

		[VersionAttribute("2.12")]
		public string GetHttpMethod() {
			return WebKit.Internal.URIRequest.GetHttpMethod(Handle).ConvertToString();
		}

		public string GetUri() {
			return WebKit.Internal.URIRequest.GetUri(Handle).ConvertToString();
		}

		public void SetUri(string uri) {
			// SetUri calls the native setter directly, whereas the Uri property setter below goes
			// through the GObject property named uri.
			using var uri_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (uri);
			 WebKit.Internal.URIRequest.SetUri(Handle, uri_native);
		}

		public static readonly GObject.Property<string, WebKit.URIRequest> UriPropertyDefinition = new GObject.Property<string, WebKit.URIRequest> ("uri", "Uri");
		public string Uri {
			get {
				return UriPropertyDefinition.Get (this);
			}
			set {
				UriPropertyDefinition.Set (this, value);
			}
		}

	}
}
