/*
 * Holds an owned handle to the native user content manager class structure; equality and hashing
 * go through Handle only, and the parameterless constructor creates the handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserContentManagerClass {

		public WebKit.Internal.UserContentManagerClassOwnedHandle Handle { get; }

		public UserContentManagerClass(WebKit.Internal.UserContentManagerClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Creates a new owned handle with Create and passes it to the handle constructor.
		/// </summary>
		public UserContentManagerClass() : this (WebKit.Internal.UserContentManagerClassOwnedHandle.Create ()) { }

		public bool Equals(UserContentManagerClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is UserContentManagerClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
