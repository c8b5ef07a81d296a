/*
 * Wraps an owned native handle in a sealed class. Equality and the hash code both come from that
 * handle, so two wrappers around equal handles compare equal and hash alike. The parameterless
 * constructor gets a fresh handle from Create.
 */
using System;

namespace Gtk
{
    public sealed class WindowClass
    {
        public Gtk.Internal.WindowClassOwnedHandle Handle { get; }
        
        public WindowClass(Gtk.Internal.WindowClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public WindowClass() : this(Gtk.Internal.WindowClassOwnedHandle.Create())
        {
        }
        
        public bool Equals(WindowClass? other)
        {
            if (other is null)
                return false; 
                
            if (ReferenceEquals(this, other))
                return true;
                
            // Handle equality decides from here on, so two distinct wrapper objects can still be
            // equal.
            return Handle.Equals(other.Handle);
        }
        
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
                
            return obj is WindowClass other && Equals(other);
        }
        
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
