/*
 * Wraps an owned handle to a native parse context and passes that handle to each native call.
 * There is no parameterless constructor, so instances only wrap existing handles.
 */
#pragma warning disable CS1591

namespace Gtk
{

	public sealed class BuildableParseContext
	{
		public Gtk.Internal.BuildableParseContextOwnedHandle Handle { get; }

		public BuildableParseContext(Gtk.Internal.BuildableParseContextOwnedHandle handle)
		{
			Handle = handle;
		}

		public string GetElement()
		{
			var result = Gtk.Internal.BuildableParseContext.GetElement(Handle);
			return result.ConvertToString();
		}

		public GLib.PtrArray GetElementStack()
		{
			var result = Gtk.Internal.BuildableParseContext.GetElementStack(Handle);
			return new GLib.PtrArray(result.OwnedCopy());
		}

		/// <summary>
		/// The current parse position is written to the two out parameters as line and character
		/// numbers.
		/// </summary>
		public void GetPosition(out int lineNumber, out int charNumber)
		{
			Gtk.Internal.BuildableParseContext.GetPosition(Handle, out lineNumber, out charNumber);
		}

		/// <summary>
		/// Returns the user data pointer given to the matching Push, so Push and Pop calls must
		/// pair up.
		/// </summary>
		public nint Pop()
		{
			var result = Gtk.Internal.BuildableParseContext.Pop(Handle);
			return result;
		}

		public void Push(Gtk.BuildableParser parser, nint userData)
		{
			// The parser is passed by its handle, and userData is passed through unchanged for Pop
			// to return later.
			Gtk.Internal.BuildableParseContext.Push(Handle, parser.Handle, userData);
		}

		public bool Equals(BuildableParseContext? other)
		{
			if (other is null) return false;
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return obj is BuildableParseContext other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
