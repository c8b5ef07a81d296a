/*
 * Wraps an owned native handle that the caller must supply, since no constructor creates one.
 * Equality and hashing rest on that handle, so wrappers around equal handles are equal.
 */
using System;

namespace Gtk
{
    public sealed class WindowGroupPrivate
    {
        public Gtk.Internal.WindowGroupPrivateOwnedHandle Handle { get; }
        
        public WindowGroupPrivate(Gtk.Internal.WindowGroupPrivateOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public bool Equals(WindowGroupPrivate? other)
        {
            if (other is null)
                return false; 
                
            if (ReferenceEquals(this, other))
                return true;
                
            return Handle.Equals(other.Handle);
        }
        
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
                
            return obj is WindowGroupPrivate other && Equals(other);
        }
        
        /// <summary>
        /// The hash code mirrors Handle equality, which keeps Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
