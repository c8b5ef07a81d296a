/*
 * Holds an owned handle to the native URI response class structure; equality and hashing come from
 * Handle alone, and the parameterless constructor creates a new handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class URIResponseClass {

		public WebKit.Internal.URIResponseClassOwnedHandle Handle { get; }

		public URIResponseClass(WebKit.Internal.URIResponseClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Creates a new owned handle with Create and passes it on to the handle constructor.
		/// </summary>
		public URIResponseClass() : this (WebKit.Internal.URIResponseClassOwnedHandle.Create ()) { }

		public bool Equals(URIResponseClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is URIResponseClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
