/*
 * Holds an owned handle to the native URI scheme request class structure; the parameterless
 * constructor makes one with Create, and Equals and GetHashCode use only Handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URISchemeRequestClass {

		public WebKit.Internal.URISchemeRequestClassOwnedHandle Handle { get; }

		public URISchemeRequestClass(WebKit.Internal.URISchemeRequestClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Chains to the handle constructor with a newly created handle that this wrapper then
		/// owns.
		/// </summary>
		public URISchemeRequestClass() : this (WebKit.Internal.URISchemeRequestClassOwnedHandle.Create ()) { }

		public bool Equals(URISchemeRequestClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is URISchemeRequestClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
