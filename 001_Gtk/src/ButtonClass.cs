/*
 * Holds an owned native handle for the button class structure and bases equality and hashing on
 * that handle, so whether two wrappers are equal is decided by the handles' Equals.
 */
namespace Gtk
{
    using System;
    
    public sealed class ButtonClass
    {
        public Gtk.Internal.ButtonClassOwnedHandle Handle { get; }

        public ButtonClass(Gtk.Internal.ButtonClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Allocates a fresh handle through the handle type's Create.
        /// </summary>
        public ButtonClass() : this(Gtk.Internal.ButtonClassOwnedHandle.Create())
        {
        }

        public bool Equals(ButtonClass other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(other, this))
                return true;

            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object obj) => obj is not null && (ReferenceEquals(obj, this) || obj is ButtonClass o && Equals(o));

        public override int GetHashCode() => Handle.GetHashCode();
    }
}
