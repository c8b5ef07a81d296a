/*
 * Holds an owned native handle for the user message class structure and compares wrappers by
 * handle. Equal handles give equal wrappers and equal hash codes.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class UserMessageClass
    {
        public WebKit.Internal.UserMessageClassOwnedHandle Handle { get; }
        public UserMessageClass(WebKit.Internal.UserMessageClassOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Builds the wrapper on a handle freshly returned by Create, instead of one supplied by
        /// the caller.
        /// </summary>
        public UserMessageClass() : this(WebKit.Internal.UserMessageClassOwnedHandle.Create()) { }
        public bool Equals(UserMessageClass? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj is UserMessageClass d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
