/*
 * Holds an owned native handle for the web context class structure and compares wrappers by
 * handle. Equal handles give equal wrappers, and the hash code comes from the same handle.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class WebContextClass
    {
        public WebKit.Internal.WebContextClassOwnedHandle Handle { get; }
        public WebContextClass(WebKit.Internal.WebContextClassOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Creates a handle through Create, so this wrapper does not share a handle supplied by a
        /// caller.
        /// </summary>
        public WebContextClass() : this(WebKit.Internal.WebContextClassOwnedHandle.Create()) { }
        public bool Equals(WebContextClass? other)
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
            return obj is WebContextClass d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
