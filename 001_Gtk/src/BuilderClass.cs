using System;

namespace Gtk;

/// <summary>
/// This is an opaque structure type.
/// </summary>

public sealed class BuilderClass
{
	/// <summary>
	/// Non-nullable pointer, containing the unmanaged memory, wrapped by this instance.
	/// </summary>
	public Gtk.Internal.BuilderClassOwnedHandle Handle { get; }

	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	public BuilderClass (Gtk.Internal.BuilderClassOwnedHandle handle)
	{
		Handle = handle;
	}
	public bool Equals(BuilderClass? other)
	{
		if (other is null)
		{
			return false;
		}

		if (ReferenceEquals(this, other))
		{
			return true;
		}

		// Two wrappers over the same handle compare equal even when they are distinct objects.
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is BuilderClass o && Equals(o);
	/// <summary>
	/// The hash comes from the handle, so it agrees with Equals.
	/// </summary>
	public override int GetHashCode() => Handle.GetHashCode();
}
