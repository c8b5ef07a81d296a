using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NotificationClass {
		public Internal.NotificationClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="NotificationClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public NotificationClass (Internal.NotificationClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="NotificationClass"/>.</summary>
		public NotificationClass () : this (Internal.NotificationClassOwnedHandle.Create ()) { }
		/// <summary>
		/// Equality follows the handle, so distinct wrappers of one native struct compare equal. A
		/// null argument is never equal.
		/// </summary>
		public bool Equals (NotificationClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// Identity short-circuits to true. Otherwise the object must be a NotificationClass
			// with an equal handle.
			if (!ReferenceEquals (this, obj)) return obj is NotificationClass o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
