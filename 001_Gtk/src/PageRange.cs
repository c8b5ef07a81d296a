/*
 * Wraps an owned handle to a page range record holding a first and last page, and Start and End
 * read and write those fields through the handle, so each change lands in the underlying record.
 * Equality and hashing go by the handle rather than by the page numbers.
 */
using System;
using static GLib.AbiStructExtension;

#nullable enable

namespace Gtk
{
    public sealed class PageRange
    {
        public Gtk.Internal.PageRangeOwnedHandle Handle { get; }
        public PageRange(Gtk.Internal.PageRangeOwnedHandle handle)
        {
            Handle = handle;
        }
        
        /// <summary>
        /// Allocates a new record through the handle's Create and wraps it, so the range starts out
        /// owning its own record.
        /// </summary>
        public PageRange() : this (Gtk.Internal.PageRangeOwnedHandle.Create())
        {
        }
        
        
        /// <summary>
        /// First page of the range
        /// </summary>
        public int Start
        {
            get
            {
                return Handle.GetStart();
            }
            set
            {
                Handle.SetStart(value);
            }
        }
        
        /// <summary>
        /// Last page of the range
        /// </summary>
        public int End
        {
            get
            {
                return Handle.GetEnd();
            }
            set
            {
                Handle.SetEnd(value);
            }
        }
        
        public bool Equals(PageRange? other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is PageRange o && Equals(o);
        }
        /// <summary>
        /// Hashes the handle so that the result agrees with Equals, which also compares handles.
        /// </summary>
        public override int GetHashCode() => Handle.GetHashCode();
        
    }
}
