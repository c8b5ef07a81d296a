/*
 * Represents a native security origin record that is built from a protocol, host and port or from
 * a URI string, and reads those parts back. New and NewForUri convert their strings into
 * disposable UTF-8 handles that live until the factory returns. Each factory wraps the native
 * result through the public constructor that takes an owned handle. Host, protocol and the string
 * form are returned as nullable strings, while the port comes back as a ushort. Ref, Unref,
 * equality and hashing follow the same handle-based pattern as the other boxed records.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class SecurityOrigin : GLib.BoxedRecord, IEquatable<WebKit.SecurityOrigin> {
		
		public WebKit.Internal.SecurityOriginOwnedHandle Handle { get; }
		
		public SecurityOrigin(WebKit.Internal.SecurityOriginOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>
		/// With ownsHandle false, ptr is wrapped as unowned and copied with OwnedCopy, so the
		/// instance always ends up holding an owned handle type.
		/// </summary>
		private SecurityOrigin(System.IntPtr ptr, bool ownsHandle) : this (ownsHandle ? new WebKit.Internal.SecurityOriginOwnedHandle(ptr) : new WebKit.Internal.SecurityOriginUnownedHandle(ptr).OwnedCopy()) {}
		/// <summary>
		/// port is a ushort, so values from 0 to 65535 fit and a negative or larger int will not
		/// convert implicitly. For example, passing 8080 sends 8080 unchanged. Both string copies
		/// are disposed after the native origin has been created and wrapped.
		/// </summary>
		[Version("2.16")]
		public static WebKit.SecurityOrigin New(string protocol, string host, ushort port) {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::StaticMethod.New.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::StaticMethod.New.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::StaticMethod.New
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::StaticMethod.New

			using var protocolOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(protocol);

			using var hostOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(host);

			var result = new WebKit.SecurityOrigin(WebKit.Internal.SecurityOrigin.New(protocolOwnedHandle, hostOwnedHandle, port));
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::StaticMethod.New.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::StaticMethod.New.after
			return result;
		}
		/// <summary>
		/// The managed side does no parsing: the whole string crosses as one UTF-8 handle, and the
		/// parts can be read back later through GetProtocol, GetHost and GetPort.
		/// </summary>
		[Version("2.16")]
		public static WebKit.SecurityOrigin NewForUri(string uri) {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::StaticMethod.NewForUri.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::StaticMethod.NewForUri.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::StaticMethod.NewForUri
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::StaticMethod.NewForUri

			using var uriOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uri);

			var result = new WebKit.SecurityOrigin(WebKit.Internal.SecurityOrigin.NewForUri(uriOwnedHandle));
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::StaticMethod.NewForUri.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::StaticMethod.NewForUri.after
			return result;
		}
		/// <summary>
		/// Declared without new because the class has no base GetGType to hide; it only implements
		/// interfaces.
		/// </summary>
		public static GObject.Type GetGType() {
			
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.SecurityOrigin.GetGType();
		}

		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Declared as string?, so callers must allow for a null host.
		/// </summary>
		[Version("2.16")]
		public string? GetHost() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetHost.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetHost.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.GetHost
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.GetHost
			var result = WebKit.Internal.SecurityOrigin.GetHost(Handle).ConvertToString();
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetHost.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetHost.after
			return result;
		}
		/// <summary>
		/// Returns the ushort from native code unchanged; no default port is substituted on the
		/// managed side.
		/// </summary>
		[Version("2.16")]
		public ushort GetPort() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetPort.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetPort.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.GetPort
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.GetPort
			var result = WebKit.Internal.SecurityOrigin.GetPort(Handle);
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetPort.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetPort.after
			return result;
		}
		/// <summary>
		/// Nullable like GetHost, so callers must handle a null protocol.
		/// </summary>
		[Version("2.16")]
		public string? GetProtocol() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetProtocol.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetProtocol.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.GetProtocol
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.GetProtocol
			var result = WebKit.Internal.SecurityOrigin.GetProtocol(Handle).ConvertToString();
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.GetProtocol.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.GetProtocol.after
			return result;
		}
		/// <summary>
		/// Returns a new wrapper around the handle that the native Ref gives back; it compares
		/// equal to this one only if the handles do.
		/// </summary>
		[Version("2.16")]
		public WebKit.SecurityOrigin Ref() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.Ref.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.Ref.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.Ref
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.Ref
			var result = new WebKit.SecurityOrigin(WebKit.Internal.SecurityOrigin.Ref(Handle));
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.Ref.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.Ref.after
			return result;
		}
		/// <summary>
		/// Builds the text from native code on each call and returns string?; it takes no
		/// arguments.
		/// </summary>
		[Version("2.16")]
		public string? ToString() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.ToString.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.ToString.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.ToString
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.ToString
			var result = WebKit.Internal.SecurityOrigin.ToString(Handle).ConvertToString();
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.ToString.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.ToString.after
			return result;
		}
		/// <summary>
		/// Acts on this instance's Handle, which is not cleared afterwards.
		/// </summary>
		[Version("2.16")]
		public void Unref() {
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.Unref.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.Unref.before
			#region  CustomReplaceStart: WebKit.SecurityOrigin.native_impl::Method.Unref
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.native_impl::Method.Unref
			WebKit.Internal.SecurityOrigin.Unref(Handle);
			#region  CustomReplaceStart: WebKit.SecurityOrigin.custom_impl::Method.Unref.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.custom_impl::Method.Unref.after

		}
		/// <summary>
		/// The explicit implementation exposes the raw pointer only through the BoxedRecord
		/// interface.
		/// </summary>
		System.IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise the handles decide.
		/// </summary>
		public bool Equals(SecurityOrigin other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		/// <summary>
		/// A different type, or null, fails the pattern test and yields false.
		/// </summary>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is SecurityOrigin o && Equals(o);
		}

		/// <summary>
		/// Hashes the handle so that equal wrappers produce equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
		#region  CustomReplaceStart: WebKit.SecurityOrigin.members
		#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.members
	}
	#region  CustomReplaceStart: WebKit.SecurityOrigin.append::Code
	#endregion  // CustomReplaceEnd: WebKit.SecurityOrigin.append::Code
}
