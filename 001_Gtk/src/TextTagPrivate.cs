/*
 * Wraps an owned text tag private handle, taking equality and hash codes from that handle so
 * wrappers of one handle match.
 */
namespace Gtk;

public sealed class TextTagPrivate {
    public Internal.TextTagPrivateOwnedHandle Handle { get; }

    public TextTagPrivate (Internal.TextTagPrivateOwnedHandle handle) {
        Handle = handle;
    }

    public bool Equals (TextTagPrivate? other) {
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
        // The type test guards the typed Equals, which itself returns false for null.
        return ReferenceEquals (this, obj)
               || obj is TextTagPrivate other
               && Equals (other);
    }

    public override int GetHashCode () => Handle.GetHashCode ();
}
