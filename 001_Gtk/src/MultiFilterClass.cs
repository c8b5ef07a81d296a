/*
 * Wraps an owned native class-structure handle and compares wrappers by that handle, so equality
 * and hashing both defer to the handle.
 */
using System;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    public sealed class MultiFilterClass
    {
        public MultiFilterClass(Internal.MultiFilterClassOwnedHandle handle)
        {
            Handle = handle;
        }

        public Internal.MultiFilterClassOwnedHandle Handle { get; }

        public bool Equals(MultiFilterClass? other)
        {
            // A null argument is never equal, so the handle comparison below never runs on null.
            if (other is null)
                return false;
            return ReferenceEquals(this, other) || Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            return ReferenceEquals(this, obj) || (obj is MultiFilterClass other && Equals(other));
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
