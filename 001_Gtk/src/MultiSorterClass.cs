/*
 * Wraps an owned native class-structure handle, taken from the caller or allocated by the
 * parameterless constructor, and bases equality and hashing on it so wrappers can serve as
 * dictionary or set keys.
 */
using System;
using static GLib.AbiStructExtension;
using static Gtk.Module;

namespace Gtk
{
    public sealed class MultiSorterClass
    {
        public MultiSorterClass(Internal.MultiSorterClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Allocates a new native class structure, which the owned handle frees when released.
        /// </summary>
        public MultiSorterClass() : this(Internal.MultiSorterClassOwnedHandle.Create())
        {
        }
        public Internal.MultiSorterClassOwnedHandle Handle { get; }

        public bool Equals(MultiSorterClass? other)
        {
            if (other is null)
                return false;
            return ReferenceEquals(this, other) || Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            return ReferenceEquals(this, obj) || (obj is MultiSorterClass other && Equals(other));
        }

        public override int GetHashCode()
        {
            // Hashing the handle matches Equals, which also compares handles, so equal wrappers
            // land in the same bucket.
            return Handle.GetHashCode();
        }
    }
}
