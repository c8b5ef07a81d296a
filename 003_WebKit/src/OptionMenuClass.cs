using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class OptionMenuClass {
		public Internal.OptionMenuClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="OptionMenuClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public OptionMenuClass (Internal.OptionMenuClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="OptionMenuClass"/>.</summary>
		public OptionMenuClass () : this (Internal.OptionMenuClassOwnedHandle.Create ()) { }
		/// <summary>
		/// Equality is decided by comparing handles. Null is never equal, and identity is always
		/// equal.
		/// </summary>
		public bool Equals (OptionMenuClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// Only another OptionMenuClass with an equal handle counts as equal, apart from
			// identity.
			if (!ReferenceEquals (this, obj)) return obj is OptionMenuClass o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
