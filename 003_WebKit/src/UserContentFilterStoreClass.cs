/*
 * Holds an owned handle to the native content filter store class structure; the parameterless
 * constructor makes one through Create, and Equals and GetHashCode look only at Handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserContentFilterStoreClass {

		public WebKit.Internal.UserContentFilterStoreClassOwnedHandle Handle { get; }

		public UserContentFilterStoreClass(WebKit.Internal.UserContentFilterStoreClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Chains to the handle constructor with a freshly created handle owned by this wrapper.
		/// </summary>
		public UserContentFilterStoreClass() : this (WebKit.Internal.UserContentFilterStoreClassOwnedHandle.Create ()) { }

		public bool Equals(UserContentFilterStoreClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is UserContentFilterStoreClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
