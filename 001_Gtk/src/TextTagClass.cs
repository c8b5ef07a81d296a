/*
 * Wraps an owned native handle for a text tag class, delegating equality and hashing to that
 * handle so wrappers sharing one handle compare equal.
 */
namespace Gtk;

public sealed class TextTagClass {
    public Internal.TextTagClassOwnedHandle Handle { get; }

    public TextTagClass (Internal.TextTagClassOwnedHandle handle) {
        Handle = handle;
    }

    /// <summary>
    /// Allocates a new handle via Create instead of taking one.
    /// </summary>
    public TextTagClass () : this (Internal.TextTagClassOwnedHandle.Create ()) {

    }

    public bool Equals (TextTagClass? other) {
        if (other is null) {
            return false;
        }
        if (ReferenceEquals (this, other)) {
            return true;
        }
        return Handle.Equals (other.Handle);
    }

    public override bool Equals (object? obj)
    {
        return ReferenceEquals (this, obj)
               || obj is TextTagClass other
               && Equals (other);
    }

    public override int GetHashCode () => Handle.GetHashCode ();
}
