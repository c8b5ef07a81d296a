/*
 * Wraps a native boxed user content filter record through an owned handle, exposing its identifier
 * and explicit Ref and Unref calls, with equality and hashing taken from Handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserContentFilter : GLib.BoxedRecord, System.IEquatable<UserContentFilter> {

		public WebKit.Internal.UserContentFilterOwnedHandle Handle { get; }

		public UserContentFilter(WebKit.Internal.UserContentFilterOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>
		/// With ownsHandle true the pointer is adopted as it is; otherwise it is wrapped as an
		/// unowned handle and OwnedCopy makes a handle this wrapper owns.
		/// </summary>
		UserContentFilter(nint ptr, bool ownsHandle) : this (ownsHandle ? new WebKit.Internal.UserContentFilterOwnedHandle (ptr) : new WebKit.Internal.UserContentFilterUnownedHandle (ptr).OwnedCopy ()) { }

		public static GObject.Type GetGType()
		{
			return WebKit.Internal.UserContentFilter.GetGType();
		}

		[VersionAttribute("2.24")]
		public string GetIdentifier() {
			return WebKit.Internal.UserContentFilter.GetIdentifier(Handle).ConvertToString();
		}

		[VersionAttribute("2.24")]
		public WebKit.UserContentFilter Ref() {
			// Wraps the handle returned by the native ref call in a new UserContentFilter.
			return new WebKit.UserContentFilter(WebKit.Internal.UserContentFilter.Ref(Handle));
		}

		[VersionAttribute("2.24")]
		public void Unref() {
			WebKit.Internal.UserContentFilter.Unref(Handle);
		}

		/// <summary>
		/// BoxedRecord callers get the raw pointer behind Handle.
		/// </summary>
		nint GLib.BoxedRecord.GetHandle () => Handle.DangerousGetHandle ();

		public bool Equals(UserContentFilter other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is UserContentFilter o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
