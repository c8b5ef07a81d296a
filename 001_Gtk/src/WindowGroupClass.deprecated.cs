/*
 * Wraps an owned native handle in a sealed class whose equality and hash code derive from that
 * handle. The parameterless constructor obtains a fresh handle from Create.
 */
using System;

namespace Gtk
{
    public sealed class WindowGroupClass
    {
        public Gtk.Internal.WindowGroupClassOwnedHandle Handle { get; }
        
        public WindowGroupClass(Gtk.Internal.WindowGroupClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public WindowGroupClass() : this(Gtk.Internal.WindowGroupClassOwnedHandle.Create())
        {
        }
        
        public bool Equals(WindowGroupClass? other)
        {
            // A null other is never equal, and the same instance always is; otherwise the handles
            // decide.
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
                
            return obj is WindowGroupClass other && Equals(other);
        }
        
        /// <summary>
        /// The hash follows Handle, so wrappers that compare equal also hash alike.
        /// </summary>
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
