/*
 * Wraps an owned native handle for the color chooser interface structure; the parameterless
 * constructor gets a fresh handle from Create, and equality and hashing both defer to the handle,
 * so Equals and GetHashCode stay consistent.
 */
#pragma warning disable CS1591, CS0612, CS0618

using System;

namespace Gtk {
	using System;

	public sealed class ColorChooserInterface {
		public Gtk.Internal.ColorChooserInterfaceOwnedHandle Handle { get; }
		public ColorChooserInterface (Gtk.Internal.ColorChooserInterfaceOwnedHandle handle) => Handle = handle;
		public ColorChooserInterface () : this (Gtk.Internal.ColorChooserInterfaceOwnedHandle.Create ())
		{
		}

		public bool Equals (ColorChooserInterface other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals (this, other))
				return true;

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (obj is null)
				return false;

			if (ReferenceEquals (this, obj))
				return true;

			// An object of any other type compares unequal rather than throwing.
			return obj is ColorChooserInterface a && Equals (a);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
