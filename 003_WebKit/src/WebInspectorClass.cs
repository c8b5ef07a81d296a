/*
 * Holds an owned native handle for the web inspector class structure and compares wrappers by
 * handle. Equal handles give equal wrappers, and the hash code comes from the same handle.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class WebInspectorClass
    {
        public WebKit.Internal.WebInspectorClassOwnedHandle Handle { get; }
        public WebInspectorClass(WebKit.Internal.WebInspectorClassOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Starts from a handle freshly returned by Create instead of one passed in by a caller.
        /// </summary>
        public WebInspectorClass() : this(WebKit.Internal.WebInspectorClassOwnedHandle.Create()) { }
        public bool Equals(WebInspectorClass? other)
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
            return obj is WebInspectorClass d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
