using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NavigationPolicyDecisionClass {
		public Internal.NavigationPolicyDecisionClassOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="NavigationPolicyDecisionClass"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public NavigationPolicyDecisionClass (Internal.NavigationPolicyDecisionClassOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>Construct a <see cref="NavigationPolicyDecisionClass"/>.</summary>
		public NavigationPolicyDecisionClass () : this (Internal.NavigationPolicyDecisionClassOwnedHandle.Create ()) { }
		/// <summary>
		/// Equality is decided by the handle, so two separate wrappers around the same native
		/// pointer count as equal. A null argument never matches.
		/// </summary>
		public bool Equals (NavigationPolicyDecisionClass? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			if (!ReferenceEquals (this, obj)) return obj is NavigationPolicyDecisionClass o && Equals (o);
			else return true;
		}

		/// <summary>
		/// The hash comes from the same handle that Equals compares, so equal wrappers always hash
		/// alike.
		/// </summary>
		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
