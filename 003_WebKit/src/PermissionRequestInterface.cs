using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class PermissionRequestInterface {
		public Internal.PermissionRequestInterfaceOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="PermissionRequestInterface"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public PermissionRequestInterface (Internal.PermissionRequestInterfaceOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="PermissionRequestInterface"/>.</summary>
		public PermissionRequestInterface () : this (Internal.PermissionRequestInterfaceOwnedHandle.Create ()) { }
		/// <summary>
		/// Equality is delegated to the handle. Identity always matches, and null never does.
		/// </summary>
		public bool Equals (PermissionRequestInterface? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// Apart from identity, only another PermissionRequestInterface with an equal handle is
			// equal.
			if (!ReferenceEquals (this, obj)) return obj is PermissionRequestInterface o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
