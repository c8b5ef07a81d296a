/*
 * Extends the policy decision wrapper with the request and response it concerns, alongside the
 * inherited Download, Ignore, Use and UseWithPolicies methods. Request and response are each
 * reachable two ways: as read-only GObject properties resolved by native name, and through
 * GetRequest and GetResponse, which call native getters and wrap the pointers with a false flag.
 * Two boolean queries report whether this is the main-frame main resource and whether the MIME
 * type is supported; both return the native answer unchanged. ResponsePolicyDecisionClass is a
 * handle holder with handle-based equality.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class ResponsePolicyDecision : WebKit.PolicyDecision, GObject.GTypeProvider {
		
		/// <summary>
		/// Read-only, resolved through RequestPropertyDefinition under the native name request; no
		/// setter is declared.
		/// </summary>
		public WebKit.URIRequest Request { get => RequestPropertyDefinition.Get(this); }
		/// <summary>
		/// A static definition shared by every instance, typed so that Get yields a URIRequest for
		/// a ResponsePolicyDecision.
		/// </summary>
		public static readonly GObject.Property<WebKit.URIRequest, ResponsePolicyDecision> RequestPropertyDefinition = new GObject.Property<WebKit.URIRequest, ResponsePolicyDecision>(
			"request", 
			"Request"
		);

		/// <summary>
		/// Read-only, resolved under the native name response through the definition below.
		/// </summary>
		public WebKit.URIResponse Response { get => ResponsePropertyDefinition.Get(this); }
		public static readonly GObject.Property<WebKit.URIResponse, ResponsePolicyDecision> ResponsePropertyDefinition = new GObject.Property<WebKit.URIResponse, ResponsePolicyDecision>(
			"response", 
			"Response"
		);
		/// <summary>
		/// Passes ptr and ownedRef to PolicyDecision, which hands them on unchanged to its own
		/// base.
		/// </summary>
		protected internal ResponsePolicyDecision(System.IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) {}
		protected internal ResponsePolicyDecision(bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) {}
		
		/// <summary>
		/// Hides PolicyDecision.GetGType with new, so a call through this class name returns this
		/// type and not the parent's.
		/// </summary>
		public static new GObject.Type GetGType() {
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.ResponsePolicyDecision.GetGType();
		}
		
		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Wraps the native request pointer with false as the flag, as the PrintOperation getters
		/// do. Each call builds a new wrapper through WrapHandle, because the class keeps no field
		/// to cache one.
		/// </summary>
		public WebKit.URIRequest GetRequest() {
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.GetRequest.before
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.GetRequest.before
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.native_impl::Method.GetRequest
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.native_impl::Method.GetRequest
			var result = GObject.Internal.ObjectWrapper.WrapHandle<WebKit.URIRequest>(WebKit.Internal.ResponsePolicyDecision.GetRequest(Handle), false);
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.GetRequest.after
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.GetRequest.after
			return result;
		}
		/// <summary>
		/// Same path as GetRequest, but yields a URIResponse wrapper, again with false as the flag.
		/// </summary>
		public WebKit.URIResponse GetResponse() {
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.GetResponse.before
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.GetResponse.before
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.native_impl::Method.GetResponse
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.native_impl::Method.GetResponse
			var result = GObject.Internal.ObjectWrapper.WrapHandle<WebKit.URIResponse>(WebKit.Internal.ResponsePolicyDecision.GetResponse(Handle), false);
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.GetResponse.after
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.GetResponse.after
			return result;
		}
		/// <summary>
		/// Returns the native boolean for this handle unchanged; no managed state is consulted.
		/// </summary>
		[Version("2.40")]
		public bool IsMainFrameMainResource() {
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMainFrameMainResource.before
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMainFrameMainResource.before
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.native_impl::Method.IsMainFrameMainResource
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.native_impl::Method.IsMainFrameMainResource
			var result = WebKit.Internal.ResponsePolicyDecision.IsMainFrameMainResource(Handle);
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMainFrameMainResource.after
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMainFrameMainResource.after
			return result;
		}
		/// <summary>
		/// Each call crosses into native code again, because the answer is not stored between
		/// calls.
		/// </summary>
		[Version("2.4")]
		public bool IsMimeTypeSupported() {
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMimeTypeSupported.before
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMimeTypeSupported.before
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.native_impl::Method.IsMimeTypeSupported
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.native_impl::Method.IsMimeTypeSupported
			var result = WebKit.Internal.ResponsePolicyDecision.IsMimeTypeSupported(Handle);
			#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMimeTypeSupported.after
			#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.custom_impl::Method.IsMimeTypeSupported.after
			return result;
		}
		#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.members
		#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.members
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
	public sealed class ResponsePolicyDecisionClass {
		
		public WebKit.Internal.ResponsePolicyDecisionClassOwnedHandle Handle { get; }
		
		public ResponsePolicyDecisionClass(WebKit.Internal.ResponsePolicyDecisionClassOwnedHandle handle) {
			Handle = handle;
		}
		/// <summary>
		/// Creates a new owned handle with Create and passes it to the handle-taking constructor.
		/// </summary>
		public ResponsePolicyDecisionClass() : this (WebKit.Internal.ResponsePolicyDecisionClassOwnedHandle.Create ()) {}

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise the handles decide
		/// equality.
		/// </summary>
		public bool Equals(ResponsePolicyDecisionClass other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		/// <summary>
		/// An object of another type, or null, fails the pattern test and returns false.
		/// </summary>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is ResponsePolicyDecisionClass o && Equals(o);
		}

		/// <summary>
		/// The hash comes from the handle, matching what Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
	#region  CustomReplaceStart: WebKit.ResponsePolicyDecision.append::ResponsePolicyDecisionClassCode
	#endregion  // CustomReplaceEnd: WebKit.ResponsePolicyDecision.append::ResponsePolicyDecisionClassCode
}
