/*
 * Wraps an owned native handle in a sealed class whose equality and hash code both come from that
 * handle. The parameterless constructor gets a new handle from Create, and the other constructor
 * adopts a handle the caller supplies.
 */
using System;

namespace Gtk
{
    public sealed class WindowControlsClass
    {
        public Gtk.Internal.WindowControlsClassOwnedHandle Handle { get; }
        
        public WindowControlsClass(Gtk.Internal.WindowControlsClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public WindowControlsClass() : this(Gtk.Internal.WindowControlsClassOwnedHandle.Create())
        {
        }
        
        public bool Equals(WindowControlsClass? other)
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
                
            // Anything that is not a WindowControlsClass, null included, yields false before the
            // typed overload runs.
            return obj is WindowControlsClass other && Equals(other);
        }
        
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
