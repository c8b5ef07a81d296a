/*
 * Declares P/Invoke bindings for the security manager, which sorts URI schemes into categories,
 * and for the security origin record. Manager calls take the manager as a raw IntPtr and the
 * scheme as a non-nullable string handle. Each Register call has a matching UriSchemeIs query for
 * the same category. Origin calls use the boxed-record handles: constructors and Ref return owned
 * handles, getters return strings the origin keeps, and ToString returns a string the caller owns.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib.Internal;

	/// <summary>
	/// Native entry points for a context's security manager and for security origins.
	/// </summary>
	public class SecurityManager {
		[DllImport("WebKit", EntryPoint = "webkit_security_manager_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Registration places the scheme in one category. For example, after
		/// RegisterUriSchemeAsSecure(manager, scheme), UriSchemeIsSecure(manager, scheme) is the
		/// query for that same category.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_cors_enabled")]
		public static extern void RegisterUriSchemeAsCorsEnabled(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_display_isolated")]
		public static extern void RegisterUriSchemeAsDisplayIsolated(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_empty_document")]
		public static extern void RegisterUriSchemeAsEmptyDocument(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_local")]
		public static extern void RegisterUriSchemeAsLocal(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_no_access")]
		public static extern void RegisterUriSchemeAsNoAccess(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_register_uri_scheme_as_secure")]
		public static extern void RegisterUriSchemeAsSecure(IntPtr manager, NonNullableUtf8StringHandle scheme);

		/// <summary>
		/// Each query returns a gboolean, read through the default 4-byte bool marshalling.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_cors_enabled")]
		public static extern bool UriSchemeIsCorsEnabled(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_display_isolated")]
		public static extern bool UriSchemeIsDisplayIsolated(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_empty_document")]
		public static extern bool UriSchemeIsEmptyDocument(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_local")]
		public static extern bool UriSchemeIsLocal(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_no_access")]
		public static extern bool UriSchemeIsNoAccess(IntPtr manager, NonNullableUtf8StringHandle scheme);

		[DllImport("WebKit", EntryPoint = "webkit_security_manager_uri_scheme_is_secure")]
		public static extern bool UriSchemeIsSecure(IntPtr manager, NonNullableUtf8StringHandle scheme);
	}

	public class SecurityOrigin {
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// protocol and host must be non-null. Because port is a ushort, only 0 to 65535 can be
		/// passed.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_new")]
		public static extern SecurityOriginOwnedHandle New(NonNullableUtf8StringHandle protocol, NonNullableUtf8StringHandle host, ushort port);

		/// <summary>
		/// Builds the origin from one whole URI string instead of separate protocol, host and port
		/// values.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_new_for_uri")]
		public static extern SecurityOriginOwnedHandle NewForUri(NonNullableUtf8StringHandle uri);

		/// <summary>
		/// The returned text belongs to the origin, so copy it before the origin handle is
		/// released. Nullable means the result can be a null string.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_get_host")]
		public static extern NullableUtf8StringUnownedHandle GetHost(SecurityOriginHandle origin);

		/// <summary>
		/// Returned as a ushort, matching the type New takes.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_get_port")]
		public static extern ushort GetPort(SecurityOriginHandle origin);

		[DllImport("WebKit", EntryPoint = "webkit_security_origin_get_protocol")]
		public static extern NullableUtf8StringUnownedHandle GetProtocol(SecurityOriginHandle origin);

		/// <summary>
		/// Wraps a new reference in an owned handle, which drops that reference through Boxed.Free
		/// when released.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_ref")]
		public static extern SecurityOriginOwnedHandle Ref(SecurityOriginHandle origin);

		/// <summary>
		/// The string handle owns the returned text and frees it when released.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_to_string")]
		public static extern NullableUtf8StringOwnedHandle ToString(SecurityOriginHandle origin);

		/// <summary>
		/// An owned handle drops its own reference on release. Unref balances only a reference that
		/// no owned handle holds.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_security_origin_unref")]
		public static extern void Unref(SecurityOriginHandle origin);
	}
}
