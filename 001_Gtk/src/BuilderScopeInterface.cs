using System;

namespace Gtk;

/// <summary>
/// Virtual function table for Gtk.BuilderScope.
/// </summary>

public sealed class BuilderScopeInterface
{
	/// <summary>
	/// Non-nullable pointer, containing the unmanaged memory, wrapped by this instance.
	/// </summary>
	public Gtk.Internal.BuilderScopeInterfaceOwnedHandle Handle { get; }

	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	public BuilderScopeInterface (Gtk.Internal.BuilderScopeInterfaceOwnedHandle handle)
	{
		// The handle owns the table memory, and the zero-filled constructor routes through here.
		Handle = handle;
	}

	/// <summary>
	/// Creates a zero-filled struct instance.
	/// </summary>
	public BuilderScopeInterface() : this (Gtk.Internal.BuilderScopeInterfaceOwnedHandle.Create())
	{
	}
	public bool Equals(BuilderScopeInterface? other)
	{
		if (other is null)
		{
			return false;
		}

		if (ReferenceEquals(this, other))
		{
			return true;
		}

		// Tables compare equal when their handles are equal, even as distinct wrappers.
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is BuilderScopeInterface o && Equals(o);
	/// <summary>
	/// The hash is taken from the handle so it agrees with Equals.
	/// </summary>
	public override int GetHashCode() => Handle.GetHashCode();
}
