using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NotificationPermissionRequestClass {
		public Internal.NotificationPermissionRequestClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="NotificationPermissionRequestClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public NotificationPermissionRequestClass (Internal.NotificationPermissionRequestClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="NotificationPermissionRequestClass"/>.</summary>
		public NotificationPermissionRequestClass () : this (Internal.NotificationPermissionRequestClassOwnedHandle.Create ()) { }
		/// <summary>
		/// Two wrappers are equal when their handles are equal. Null never matches, and the same
		/// instance always does.
		/// </summary>
		public bool Equals (NotificationPermissionRequestClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// A non-identical object must be a NotificationPermissionRequestClass before its
			// handle is compared. Any other type is unequal.
			if (!ReferenceEquals (this, obj)) return obj is NotificationPermissionRequestClass o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
