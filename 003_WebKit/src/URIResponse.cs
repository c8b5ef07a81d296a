/*
 * Read-only wrapper over a native WebKit URI response; instances come only from native pointers or
 * construct arguments, since both constructors are protected internal. Length and status code are
 * read through the direct native getters, both by the Get methods and by their properties, while
 * the headers, MIME type, suggested file name and URI properties go through their GObject property
 * definitions.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URIResponse : GObject.Object, GObject.GTypeProvider {

		protected internal URIResponse (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal URIResponse (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.URIResponse.GetGType ();
		}

		public ulong GetContentLength() {
			return WebKit.Internal.URIResponse.GetContentLength(Handle);
		}

		/// <summary>
		/// The definition names content-length, but the ContentLength getter bypasses it and calls
		/// the native getter, giving the same value as GetContentLength.
		/// </summary>
		public static readonly GObject.Property<ulong, WebKit.URIResponse> ContentLengthPropertyDefinition = new GObject.Property<ulong, WebKit.URIResponse> ("content-length", "ContentLength");
		public ulong ContentLength {
			get {
				return WebKit.Internal.URIResponse.GetContentLength(Handle);
			}
		}

		[VersionAttribute("2.6")]
		public Soup.MessageHeaders? GetHttpHeaders() {
			// OwnedCopy keeps the returned headers independent of the handle the response hands
			// out. A response that is not HTTP (of a custom URI scheme, say) has none: null.
			var headers = WebKit.Internal.URIResponse.GetHttpHeaders(Handle);
			return headers.IsInvalid ? null : new Soup.MessageHeaders(headers.OwnedCopy());
		}

		public string GetMimeType() {
			return WebKit.Internal.URIResponse.GetMimeType(Handle).ConvertToString();
		}

		/// <summary>
		/// The status is returned as the native unsigned value, with no mapping to an enum.
		/// </summary>
		public uint GetStatusCode() {
			return WebKit.Internal.URIResponse.GetStatusCode(Handle);
		}

		public string GetSuggestedFilename() {
			return WebKit.Internal.URIResponse.GetSuggestedFilename(Handle).ConvertToString();
		}

		public string GetUri() {
			return WebKit.Internal.URIResponse.GetUri(Handle).ConvertToString();
		}

		/// <summary>
		/// HttpHeaders reads through the GObject property system rather than the native getter that
		/// GetHttpHeaders uses.
		/// </summary>
		public static readonly GObject.Property<Soup.MessageHeaders, WebKit.URIResponse> HttpHeadersPropertyDefinition = new GObject.Property<Soup.MessageHeaders, WebKit.URIResponse> ("http-headers", "HttpHeaders");
		public Soup.MessageHeaders HttpHeaders {
			get {
				return HttpHeadersPropertyDefinition.Get (this);
			}
		}

		public static readonly GObject.Property<string, WebKit.URIResponse> MimeTypePropertyDefinition = new GObject.Property<string, WebKit.URIResponse> ("mime-type", "MimeType");
		public string MimeType {
			get {
				return MimeTypePropertyDefinition.Get (this);
			}
		}

		public static readonly GObject.Property<uint, WebKit.URIResponse> StatusCodePropertyDefinition = new GObject.Property<uint, WebKit.URIResponse> ("status-code", "StatusCode");
		/// <summary>
		/// StatusCode, like ContentLength, calls the native getter directly and returns the same
		/// value as GetStatusCode.
		/// </summary>
		public uint StatusCode {
			get {
				return WebKit.Internal.URIResponse.GetStatusCode(Handle);
			}
		}

		public static readonly GObject.Property<string, WebKit.URIResponse> SuggestedFilenamePropertyDefinition = new GObject.Property<string, WebKit.URIResponse> ("suggested-filename", "SuggestedFilename");
		public string SuggestedFilename {
			get {
				return SuggestedFilenamePropertyDefinition.Get (this);
			}
		}

		/// <summary>
		/// Uri reads the GObject uri property; GetUri above reads the same value through the native
		/// getter.
		/// </summary>
		public static readonly GObject.Property<string, WebKit.URIResponse> UriPropertyDefinition = new GObject.Property<string, WebKit.URIResponse> ("uri", "Uri");
		public string Uri {
			get {
				return UriPropertyDefinition.Get (this);
			}
		}

	}
}
