/*
 * Wraps a notification permission request as a GObject that implements PermissionRequest, answered
 * once with Allow or Deny.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NotificationPermissionRequest : GObject.Object, WebKit.PermissionRequest, GObject.GTypeProvider {
		protected internal NotificationPermissionRequest (IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal NotificationPermissionRequest (bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) { }

		public static new GObject.Type GetGType () => new GObject.Type (Internal.NotificationPermissionRequest.GetGType ());

		/// <summary>
		/// Goes through the shared Internal.PermissionRequest calls, not the class-specific
		/// Internal.NotificationPermissionRequest, which only supplies GetGType.
		/// </summary>
		public void Allow ()
		{ Internal.PermissionRequest.Allow (Handle); }
		public void Deny ()
		{ Internal.PermissionRequest.Deny (Handle); }
	}
}
