using System;

namespace Gtk;

/// <summary>
/// The class structure for the Gtk.BuilderListItemFactory type.
/// </summary>

public sealed class BuilderListItemFactoryClass
{
	/// <summary>
	/// Non-nullable pointer, containing the unmanaged memory, wrapped by this instance.
	/// </summary>
	public Gtk.Internal.BuilderListItemFactoryClassOwnedHandle Handle { get; }

	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	public BuilderListItemFactoryClass (Gtk.Internal.BuilderListItemFactoryClassOwnedHandle handle)
	{
		// The handle owns the struct memory the wrapper stands for.
		Handle = handle;
	}
	public bool Equals(BuilderListItemFactoryClass? other)
	{
		if (other is null)
		{
			return false;
		}

		if (ReferenceEquals(this, other))
		{
			return true;
		}

		// Wrappers over equal handles compare equal even when they are distinct objects.
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is BuilderListItemFactoryClass o && Equals(o);
	/// <summary>
	/// The hash is taken from the handle so it stays consistent with Equals.
	/// </summary>
	public override int GetHashCode() => Handle.GetHashCode();
}
