/*
 * Wraps the native class structure of the drop-down type in a sealed class that holds its owned
 * handle. Two instances are equal when their handles are equal, and the hash code comes from the
 * handle, so equality and hashing agree.
 */
using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CS1591
#pragma warning disable GIR1001 // Constructor parameter is missing in gir or not generated
namespace Gtk
{
    /// <summary>
    /// The class holds no state beyond Handle.
    /// </summary>
    public sealed class DropDownClass
    {
        #region Properties

        public Gtk.Internal.DropDownClassOwnedHandle Handle { get; }

        #endregion

        #region Constructors

        public DropDownClass(Gtk.Internal.DropDownClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// The parameterless constructor allocates a fresh class structure through
        /// DropDownClassOwnedHandle.Create.
        /// </summary>
        public DropDownClass() : this(Gtk.Internal.DropDownClassOwnedHandle.Create())
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// A null argument gives false; the same instance gives true without comparing handles.
        /// </summary>
        public bool Equals(Gtk.DropDownClass? other)
        {
            if(other is null) return false;
            if(ReferenceEquals(this, other)) return true;

            return Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Any object that is not a DropDownClass compares unequal, including null.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if(ReferenceEquals(this, obj)) return true;

            return obj is DropDownClass other
                && Equals(other);
        }

        /// <summary>
        /// Uses the handle's hash, the same value Equals compares, so equal instances produce equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }

        #endregion
    }
}
#pragma warning restore GIR1001 // Constructor parameter is missing in gir or not generated
#pragma warning restore CS1591
