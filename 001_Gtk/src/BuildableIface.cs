/*
 * Holds an owned handle to the native interface structure, which the parameterless constructor
 * allocates fresh. Two instances are equal when they are the same object or their handles compare
 * equal, and the hash comes from the handle.
 */
#pragma warning disable CS1591

namespace Gtk
{

	public sealed class BuildableIface
	{
		public Gtk.Internal.BuildableIfaceOwnedHandle Handle { get; }

		public BuildableIface(Gtk.Internal.BuildableIfaceOwnedHandle handle)
		{
			Handle = handle;
		}

		public BuildableIface() : this(Gtk.Internal.BuildableIfaceOwnedHandle.Create())
		{ }

		public bool Equals(BuildableIface? other)
		{
			if (other is null) return false;
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return obj is BuildableIface other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
