using System;

namespace Gtk;

/// <summary>
/// The class structure for the Gtk.BuilderCScope type.
/// </summary>

public sealed class BuilderCScopeClass
{
	/// <summary>
	/// Non-nullable pointer, containing the unmanaged memory, wrapped by this instance.
	/// </summary>
	public Gtk.Internal.BuilderCScopeClassOwnedHandle Handle { get; }

	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	public BuilderCScopeClass (Gtk.Internal.BuilderCScopeClassOwnedHandle handle)
	{
		// The handle owns the struct memory, and both constructors route through here.
		Handle = handle;
	}

	/// <summary>
	/// Creates a zero-filled struct instance.
	/// </summary>
	public BuilderCScopeClass() : this (Gtk.Internal.BuilderCScopeClassOwnedHandle.Create())
	{
	}
	/// <summary>
	/// Wrappers are equal when they hold equal handles, even as distinct objects.
	/// </summary>
	public bool Equals(BuilderCScopeClass? other)
	{
		if (other is null)
		{
			return false;
		}

		if (ReferenceEquals(this, other))
		{
			return true;
		}

		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is BuilderCScopeClass o && Equals(o);
	/// <summary>
	/// The hash is taken from the handle so it agrees with Equals.
	/// </summary>
	public override int GetHashCode() => Handle.GetHashCode();
}
