/*
 * Builds a response for a URI scheme request from an input stream and its length, then lets the
 * caller set content type, HTTP headers and status; URISchemeRequest.FinishWithResponse accepts
 * such a response.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URISchemeResponse : GObject.Object, GObject.GTypeProvider {

		[VersionAttribute("2.36")]
		public static WebKit.URISchemeResponse New(Gio.InputStream inputStream, long streamLength) {
			// true: the wrapper owns the reference the native constructor returns; streamLength
			// goes over unchanged.
			return new WebKit.URISchemeResponse(WebKit.Internal.URISchemeResponse.New(inputStream.Handle, streamLength), true);
		}

		protected internal URISchemeResponse (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal URISchemeResponse (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.URISchemeResponse.GetGType ();
		}

		[VersionAttribute("2.36")]
		public void SetContentType(string contentType) {
			using var contentType_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (contentType);
			 WebKit.Internal.URISchemeResponse.SetContentType(Handle, contentType_native);
		}

		[VersionAttribute("2.36")]
		public void SetHttpHeaders(Soup.MessageHeaders headers) {
			 // Passes an unowned copy of the headers handle rather than the owned handle itself.
			 WebKit.Internal.URISchemeResponse.SetHttpHeaders(Handle, headers.Handle.UnownedCopy());
		}

		[VersionAttribute("2.36")]
		public void SetStatus(uint statusCode, string reasonPhrase) {
			// reasonPhrase may be null and then goes over as a null string; statusCode is passed
			// unchanged.
			using var reasonPhrase_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (reasonPhrase);
			 WebKit.Internal.URISchemeResponse.SetStatus(Handle, statusCode, reasonPhrase_native);
		}

	}
}
