/*
 * Wraps an owned native handle in a sealed class whose equality and hash code come from that
 * handle. The parameterless constructor gets a new handle from Create.
 */
using System;

namespace Gtk
{
    public sealed class WindowHandleClass
    {
        public Gtk.Internal.WindowHandleClassOwnedHandle Handle { get; }
        
        public WindowHandleClass(Gtk.Internal.WindowHandleClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public WindowHandleClass() : this(Gtk.Internal.WindowHandleClassOwnedHandle.Create())
        {
        }
        
        public bool Equals(WindowHandleClass? other)
        {
            if (other is null)
                return false; 
                
            if (ReferenceEquals(this, other))
                return true;
                
            // Once null and identity are settled, handle equality alone decides, so separate
            // wrappers can compare equal.
            return Handle.Equals(other.Handle);
        }
        
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
                
            return obj is WindowHandleClass other && Equals(other);
        }
        
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
