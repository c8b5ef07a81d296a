using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class PointerLockPermissionRequestClass {
		public Internal.PointerLockPermissionRequestClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="PointerLockPermissionRequestClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public PointerLockPermissionRequestClass (Internal.PointerLockPermissionRequestClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="PointerLockPermissionRequestClass"/>.</summary>
		public PointerLockPermissionRequestClass () : this (Internal.PointerLockPermissionRequestClassOwnedHandle.Create ()) { }
		/// <summary>
		/// Equality is by handle, so separate wrappers of one native struct are equal. A null
		/// argument is never equal.
		/// </summary>
		public bool Equals (PointerLockPermissionRequestClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// A non-identical object must be a PointerLockPermissionRequestClass with an equal
			// handle. Any other type is unequal.
			if (!ReferenceEquals (this, obj)) return obj is PointerLockPermissionRequestClass o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
