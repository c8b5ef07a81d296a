/*
 * Registers URI schemes with a native security manager and asks how a scheme is classified. The
 * methods form six pairs, one register method and one query for each of the CORS-enabled,
 * display-isolated, empty-document, local, no-access and secure classifications. Every method
 * copies the scheme into a disposable UTF-8 handle and passes it with Handle to a static native
 * binding. Query results come back as the native boolean unchanged. No classification is cached on
 * the managed side, so each query crosses into native code. SecurityManagerClass is a handle
 * holder whose equality rests on its handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class SecurityManager : GObject.Object, GObject.GTypeProvider {
		/// <summary>
		/// The class is sealed and declares no factory method, so these protected internal
		/// constructors are the only way to build an instance, and they are reachable only within
		/// the assembly.
		/// </summary>
		protected internal SecurityManager(System.IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) {}
		/// <summary>
		/// Passes owned and any number of construct arguments straight to the base.
		/// </summary>
		protected internal SecurityManager(bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) {}
		
		/// <summary>
		/// Hides the inherited static with new and returns the native type for this class.
		/// </summary>
		public static new GObject.Type GetGType() {
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.SecurityManager.GetGType();
		}
		
		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Returns nothing, so the managed side gets no result from the registration.
		/// UriSchemeIsCorsEnabled is the way to read the classification back.
		/// </summary>
		public void RegisterUriSchemeAsCorsEnabled(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsCorsEnabled.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsCorsEnabled.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsCorsEnabled
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsCorsEnabled

			// A using declaration's scope runs to the end of the method, so this copy outlives the
			// native call and is released even if that call throws.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsCorsEnabled(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsCorsEnabled.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsCorsEnabled.after

		}
		/// <summary>
		/// Passes the scheme exactly as given, with no trimming or case folding on the managed
		/// side, so "Foo" and "foo" reach native code as different text.
		/// </summary>
		public void RegisterUriSchemeAsDisplayIsolated(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsDisplayIsolated.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsDisplayIsolated.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsDisplayIsolated
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsDisplayIsolated

			// Disposed when the method exits, after the registration call.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsDisplayIsolated(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsDisplayIsolated.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsDisplayIsolated.after

		}
		/// <summary>
		/// Pairs with UriSchemeIsEmptyDocument, which sends its scheme through the same conversion,
		/// so both reach native code as identical UTF-8 text.
		/// </summary>
		public void RegisterUriSchemeAsEmptyDocument(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsEmptyDocument.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsEmptyDocument.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsEmptyDocument
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsEmptyDocument

			// Lives until the method returns, which covers the native call.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsEmptyDocument(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsEmptyDocument.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsEmptyDocument.after

		}
		/// <summary>
		/// Uses the same shape as the other registrations: one string converted and then one native
		/// call with Handle first, and no value returned.
		/// </summary>
		public void RegisterUriSchemeAsLocal(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsLocal.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsLocal.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsLocal
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsLocal

			// Released at the end of the method, after the native call has finished.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsLocal(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsLocal.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsLocal.after

		}
		/// <summary>
		/// The same scheme can be passed to several register methods; the managed side does not
		/// check for duplicates or conflicts between classifications.
		/// </summary>
		public void RegisterUriSchemeAsNoAccess(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsNoAccess.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsNoAccess.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsNoAccess
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsNoAccess

			// Disposed once the method returns, after the native call.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsNoAccess(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsNoAccess.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsNoAccess.after

		}
		/// <summary>
		/// Registers for the secure classification through the usual one-string conversion path.
		/// </summary>
		public void RegisterUriSchemeAsSecure(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsSecure.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsSecure.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsSecure
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.RegisterUriSchemeAsSecure

			// This UTF-8 copy lives until the method exits, so it covers the native call.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			WebKit.Internal.SecurityManager.RegisterUriSchemeAsSecure(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsSecure.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.RegisterUriSchemeAsSecure.after

		}
		/// <summary>
		/// result is read from native code before the string handle is disposed, because disposal
		/// of a using declaration happens only when the method returns.
		/// </summary>
		public bool UriSchemeIsCorsEnabled(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsCorsEnabled.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsCorsEnabled.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsCorsEnabled
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsCorsEnabled

			// Kept alive until after result has been captured and returned.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsCorsEnabled(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsCorsEnabled.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsCorsEnabled.after
			return result;
		}
		/// <summary>
		/// Asks for the display-isolated classification; the boolean is returned without further
		/// mapping.
		/// </summary>
		public bool UriSchemeIsDisplayIsolated(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsDisplayIsolated.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsDisplayIsolated.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsDisplayIsolated
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsDisplayIsolated

			// Disposed only at method exit, after the native call has produced result.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsDisplayIsolated(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsDisplayIsolated.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsDisplayIsolated.after
			return result;
		}
		/// <summary>
		/// Reads back the empty-document classification for the given scheme text, which must match
		/// what was registered character for character on the managed side.
		/// </summary>
		public bool UriSchemeIsEmptyDocument(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsEmptyDocument.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsEmptyDocument.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsEmptyDocument
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsEmptyDocument

			// Released when the method returns.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsEmptyDocument(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsEmptyDocument.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsEmptyDocument.after
			return result;
		}
		/// <summary>
		/// Query counterpart of RegisterUriSchemeAsLocal, sending the string through the same
		/// conversion path.
		/// </summary>
		public bool UriSchemeIsLocal(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsLocal.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsLocal.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsLocal
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsLocal

			// Lives until the method exits.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsLocal(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsLocal.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsLocal.after
			return result;
		}
		/// <summary>
		/// Query counterpart of RegisterUriSchemeAsNoAccess; each call goes to native code, because
		/// no answer is stored here.
		/// </summary>
		public bool UriSchemeIsNoAccess(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsNoAccess.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsNoAccess.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsNoAccess
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsNoAccess

			// Disposed at method exit, after the native call.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsNoAccess(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsNoAccess.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsNoAccess.after
			return result;
		}
		/// <summary>
		/// Query counterpart of RegisterUriSchemeAsSecure; the native boolean is returned
		/// unchanged.
		/// </summary>
		public bool UriSchemeIsSecure(string scheme) {
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsSecure.before
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsSecure.before
			#region  CustomReplaceStart: WebKit.SecurityManager.native_impl::Method.UriSchemeIsSecure
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.native_impl::Method.UriSchemeIsSecure

			// Released when the method returns, after result has been read.
			using var schemeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);

			var result = WebKit.Internal.SecurityManager.UriSchemeIsSecure(Handle, schemeOwnedHandle);
			#region  CustomReplaceStart: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsSecure.after
			#endregion  // CustomReplaceEnd: WebKit.SecurityManager.custom_impl::Method.UriSchemeIsSecure.after
			return result;
		}
		#region  CustomReplaceStart: WebKit.SecurityManager.members
		#endregion  // CustomReplaceEnd: WebKit.SecurityManager.members
		#region  CustomReplaceStart: LibCore.append::PropertiesCode
		#endregion  // CustomReplaceEnd: LibCore.append::PropertiesCode
		#region  CustomReplaceStart: LibCore.append::MethodCode
		#endregion  // CustomReplaceEnd: LibCore.append::MethodCode
		#region  CustomReplaceStart: LibCore.append::FieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::FieldCode
		#region  CustomReplaceStart: LibCore.append::ClassFieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::ClassFieldCode
	}
	//Class wrapper
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class SecurityManagerClass {
		
		public WebKit.Internal.SecurityManagerClassOwnedHandle Handle { get; }
		
		public SecurityManagerClass(WebKit.Internal.SecurityManagerClassOwnedHandle handle) {
			Handle = handle;
		}
		/// <summary>
		/// Creates a fresh owned handle with Create and chains to the handle-taking constructor.
		/// </summary>
		public SecurityManagerClass() : this (WebKit.Internal.SecurityManagerClassOwnedHandle.Create ()) {}

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise equality comes from the
		/// handles, so distinct wrappers may compare equal.
		/// </summary>
		public bool Equals(SecurityManagerClass other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		/// <summary>
		/// An object of another type, or null, fails the pattern test and gives false.
		/// </summary>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is SecurityManagerClass o && Equals(o);
		}

		/// <summary>
		/// The hash comes from the handle, keeping it consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
	#region  CustomReplaceStart: WebKit.SecurityManager.append::SecurityManagerClassCode
	#endregion  // CustomReplaceEnd: WebKit.SecurityManager.append::SecurityManagerClassCode
}
