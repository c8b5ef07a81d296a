/*
 * Holds an owned handle to a native parser structure, which BuildableParseContext.Push takes as
 * its parser argument. The parameterless constructor allocates a new one, and equality and hashing
 * follow the handle.
 */
#pragma warning disable CS1591

namespace Gtk
{

	public sealed class BuildableParser
	{
		public Gtk.Internal.BuildableParserOwnedHandle Handle { get; }

		public BuildableParser(Gtk.Internal.BuildableParserOwnedHandle handle)
		{
			Handle = handle;
		}

		public BuildableParser() : this(Gtk.Internal.BuildableParserOwnedHandle.Create())
		{ }

		public bool Equals(BuildableParser? other)
		{
			if (other is null) return false;
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return obj is BuildableParser other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
