/*
 * Wraps an owned handle to a pad controller class structure and gives the wrapper value equality
 * based on that handle, with a matching hash code.
 */
using System;
using static GLib.AbiStructExtension;

#nullable enable

namespace Gtk
{
    public sealed class PadControllerClass
    {
        public Gtk.Internal.PadControllerClassOwnedHandle Handle { get; }
        public PadControllerClass(Gtk.Internal.PadControllerClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public bool Equals(PadControllerClass? other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Distinct wrappers around equal handles count as equal, so equality follows the
            // handle rather than the wrapper object.
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is PadControllerClass o && Equals(o);
        }
        public override int GetHashCode() => Handle.GetHashCode();
        
    }
}
