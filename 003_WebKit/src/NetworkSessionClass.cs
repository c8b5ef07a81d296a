using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NetworkSessionClass {
		public Internal.NetworkSessionClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="NetworkSessionClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public NetworkSessionClass (Internal.NetworkSessionClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="NetworkSessionClass"/>.</summary>
		public NetworkSessionClass () : this (Internal.NetworkSessionClassOwnedHandle.Create ()) { }
		/// <summary>
		/// The native class struct is compared by handle. The same instance always matches, and
		/// null never does.
		/// </summary>
		public bool Equals (NetworkSessionClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// Identity is checked first. Then the other object must be a NetworkSessionClass
			// before the handles are compared.
			if (!ReferenceEquals (this, obj)) return obj is NetworkSessionClass o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
