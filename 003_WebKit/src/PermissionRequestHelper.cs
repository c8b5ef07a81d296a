/*
 * Wraps any native object that implements the permission-request interface, for cases with no
 * specific wrapper class, with Allow and Deny forwarded to the interface's native calls.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class PermissionRequestHelper : GObject.Object, WebKit.PermissionRequest, GObject.GTypeProvider {

		/// <summary>
		/// Public, unlike the specific request classes, so any raw handle can be wrapped; ownedRef
		/// says whether its reference is taken over.
		/// </summary>
		public PermissionRequestHelper (nint handle, bool ownedRef) : base (handle, ownedRef) { }

		/// <summary>
		/// Reports the PermissionRequest interface type, not a class type.
		/// </summary>
		public static new GObject.Type GetGType () => new GObject.Type (Internal.PermissionRequest.GetGType ());

		public void Allow ()
		{ Internal.PermissionRequest.Allow (Handle); }
		public void Deny ()
		{ Internal.PermissionRequest.Deny (Handle); }
	}
}
