/*
 * Wraps a native request for permission to use media devices; it exposes whether the request is
 * for an audio or a video device and is answered with Allow or Deny.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserMediaPermissionRequest : GObject.Object, WebKit.PermissionRequest, GLib.IHandle, GObject.GTypeProvider {

		protected internal UserMediaPermissionRequest (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal UserMediaPermissionRequest (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.UserMediaPermissionRequest.GetGType ();
		}

		public void Allow() {
			// Allow and Deny call the generic PermissionRequest native functions with this
			// object's handle, which fits because the class implements PermissionRequest.
			WebKit.Internal.PermissionRequest.Allow(Handle);
		}

		public void Deny() {
			WebKit.Internal.PermissionRequest.Deny(Handle);
		}

		/// <summary>
		/// Both device flags are read through GObject properties by name; neither has a setter
		/// here.
		/// </summary>
		public static readonly GObject.Property<bool, WebKit.UserMediaPermissionRequest> IsForAudioDevicePropertyDefinition = new GObject.Property<bool, WebKit.UserMediaPermissionRequest> ("is-for-audio-device", "IsForAudioDevice");
		public bool IsForAudioDevice {
			get {
				return IsForAudioDevicePropertyDefinition.Get (this);
			}
		}

		public static readonly GObject.Property<bool, WebKit.UserMediaPermissionRequest> IsForVideoDevicePropertyDefinition = new GObject.Property<bool, WebKit.UserMediaPermissionRequest> ("is-for-video-device", "IsForVideoDevice");
		public bool IsForVideoDevice {
			get {
				return IsForVideoDevicePropertyDefinition.Get (this);
			}
		}

	}
}
