/*
 * Holds an owned handle to the native URI scheme response class structure; equality and hashing
 * both defer to Handle, and the parameterless constructor creates a fresh handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URISchemeResponseClass {

		public WebKit.Internal.URISchemeResponseClassOwnedHandle Handle { get; }

		public URISchemeResponseClass(WebKit.Internal.URISchemeResponseClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Makes a new handle through Create and hands it to the handle constructor, so this
		/// wrapper owns it.
		/// </summary>
		public URISchemeResponseClass() : this (WebKit.Internal.URISchemeResponseClassOwnedHandle.Create ()) { }

		public bool Equals(URISchemeResponseClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is URISchemeResponseClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
