/*
 * Wraps a pointer-lock permission request as a GObject that implements PermissionRequest. Allow
 * and Deny go through the shared permission-request native calls, while GetGType reports the
 * pointer-lock class type.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class PointerLockPermissionRequest : GObject.Object, WebKit.PermissionRequest, GObject.GTypeProvider {
		protected internal PointerLockPermissionRequest (IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal PointerLockPermissionRequest (bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) { }

		public static new GObject.Type GetGType () => new GObject.Type (Internal.PointerLockPermissionRequest.GetGType ());

		/// <summary>
		/// Uses Internal.PermissionRequest, the same calls as the other request classes, not a
		/// pointer-lock-specific entry.
		/// </summary>
		public void Allow ()
		{ Internal.PermissionRequest.Allow (Handle); }
		public void Deny ()
		{ Internal.PermissionRequest.Deny (Handle); }
	}
}
