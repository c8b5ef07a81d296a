/*
 * Wraps an owned native handle for the user media permission request class structure and gives the
 * wrapper value equality. Two wrappers are equal when they are the same instance or when their
 * handles compare equal. The hash code is also taken from the handle, so it stays consistent with
 * Equals.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class UserMediaPermissionRequestClass
    {
        public WebKit.Internal.UserMediaPermissionRequestClassOwnedHandle Handle { get; }
        public UserMediaPermissionRequestClass(WebKit.Internal.UserMediaPermissionRequestClassOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Gets a new handle from Create, so a wrapper built this way does not share a handle with
        /// any existing wrapper.
        /// </summary>
        public UserMediaPermissionRequestClass() : this(WebKit.Internal.UserMediaPermissionRequestClassOwnedHandle.Create()) { }
        public bool Equals(UserMediaPermissionRequestClass? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Reached only for a distinct, non-null wrapper, so equality here rests entirely on
            // the handle's own Equals.
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj is UserMediaPermissionRequestClass d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
