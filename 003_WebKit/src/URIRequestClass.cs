/*
 * Holds an owned handle to the native URI request class structure; Equals and GetHashCode both
 * defer to Handle, and the parameterless constructor gets a new handle from Create.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URIRequestClass {

		public WebKit.Internal.URIRequestClassOwnedHandle Handle { get; }

		public URIRequestClass(WebKit.Internal.URIRequestClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Chains to the handle constructor with a handle made by Create, so this wrapper owns it.
		/// </summary>
		public URIRequestClass() : this (WebKit.Internal.URIRequestClassOwnedHandle.Create ()) { }

		public bool Equals(URIRequestClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is URIRequestClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
