/*
 * Wraps an owned native handle for the button's private data, taking both equality and hash code
 * from that handle. Unlike ButtonClass, it has no parameterless constructor, so an instance always
 * starts from a given handle.
 */
namespace Gtk
{
    using System;
    
    public sealed class ButtonPrivate
    {
        public Gtk.Internal.ButtonPrivateOwnedHandle Handle { get; }

        public ButtonPrivate(Gtk.Internal.ButtonPrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        public bool Equals(ButtonPrivate other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(other, this))
                return true;

            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object obj) => obj is not null && (ReferenceEquals(obj, this) || obj is ButtonPrivate o && Equals(o));

        public override int GetHashCode() => Handle.GetHashCode();
    }
}
