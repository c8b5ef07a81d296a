/*
 * Wraps a native policy decision so managed code can pass a verdict back to it. PolicyDecision
 * forwards each verdict method to a static native binding with its own Handle as the first
 * argument. Apart from what the GObject.Object base holds, it keeps no managed state.
 * PolicyDecisionClass and PolicyDecisionPrivate only hold owned handles, and they delegate
 * equality and hashing entirely to that handle. Two distinct wrappers therefore compare equal when
 * their handles do. Only the class wrapper can create a fresh handle by itself; the private
 * wrapper must be given one.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public class PolicyDecision : GObject.Object, GObject.GTypeProvider {

		/// <summary>
		/// Adopts an existing native pointer and passes ptr and ownedRef to the base unchanged.
		/// Being protected internal, it is reachable from this assembly and from subclasses such as
		/// ResponsePolicyDecision, which chains to it.
		/// </summary>
		protected internal PolicyDecision(System.IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) {}
		/// <summary>
		/// Property-argument construction path; owned and the params array go to the base
		/// unchanged, so callers may supply zero or more construct arguments.
		/// </summary>
		protected internal PolicyDecision(bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) {}
		
		/// <summary>
		/// The new modifier hides an inherited static of the same name, so a call through this
		/// class name returns this class's native type rather than the base's.
		/// </summary>
		public static new GObject.Type GetGType() {
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.PolicyDecision.GetGType();
		}
		
		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Sends the download verdict for this decision; the Handle is the only argument, and
		/// nothing is checked or recorded on the managed side.
		/// </summary>
		public void Download() {
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Download.before
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Download.before
			#region  CustomReplaceStart: WebKit.PolicyDecision.native_impl::Method.Download
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.native_impl::Method.Download
			WebKit.Internal.PolicyDecision.Download(Handle);
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Download.after
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Download.after

		}
		/// <summary>
		/// Sends the ignore verdict the same way, with no managed bookkeeping.
		/// </summary>
		public void Ignore() {
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Ignore.before
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Ignore.before
			#region  CustomReplaceStart: WebKit.PolicyDecision.native_impl::Method.Ignore
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.native_impl::Method.Ignore
			WebKit.Internal.PolicyDecision.Ignore(Handle);
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Ignore.after
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Ignore.after

		}
		/// <summary>
		/// Sends the plain use verdict, with no extra data.
		/// </summary>
		public void Use() {
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Use.before
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Use.before
			#region  CustomReplaceStart: WebKit.PolicyDecision.native_impl::Method.Use
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.native_impl::Method.Use
			WebKit.Internal.PolicyDecision.Use(Handle);
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.Use.after
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.Use.after

		}
		/// <summary>
		/// Works like Use but also passes policies.Handle. A null policies throws
		/// NullReferenceException before the native call, because the handle is read while the
		/// argument list is built.
		/// </summary>
		[Version("2.30")]
		public void UseWithPolicies(WebKit.WebsitePolicies policies) {
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.UseWithPolicies.before
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.UseWithPolicies.before
			#region  CustomReplaceStart: WebKit.PolicyDecision.native_impl::Method.UseWithPolicies
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.native_impl::Method.UseWithPolicies
			WebKit.Internal.PolicyDecision.UseWithPolicies(Handle, policies.Handle);
			#region  CustomReplaceStart: WebKit.PolicyDecision.custom_impl::Method.UseWithPolicies.after
			#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.custom_impl::Method.UseWithPolicies.after

		}
		#region  CustomReplaceStart: WebKit.PolicyDecision.members
		#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.members
		#region  CustomReplaceStart: LibCore.append::PropertiesCode
		#endregion  // CustomReplaceEnd: LibCore.append::PropertiesCode
		#region  CustomReplaceStart: LibCore.append::MethodCode
		#endregion  // CustomReplaceEnd: LibCore.append::MethodCode
		#region  CustomReplaceStart: LibCore.append::FieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::FieldCode
		#region  CustomReplaceStart: LibCore.append::ClassFieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::ClassFieldCode
	}
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class PolicyDecisionClass {
		
		public WebKit.Internal.PolicyDecisionClassOwnedHandle Handle { get; }
		
		public PolicyDecisionClass(WebKit.Internal.PolicyDecisionClassOwnedHandle handle) {
			Handle = handle;
		}
		/// <summary>
		/// Builds a new handle through Create and chains to the other constructor, so Handle is
		/// assigned in one place only.
		/// </summary>
		public PolicyDecisionClass() : this (WebKit.Internal.PolicyDecisionClassOwnedHandle.Create ()) {}

		/// <summary>
		/// Returns false for null and true for the same instance. Otherwise the result is whatever
		/// the two handles report, so separate wrappers around equal handles count as equal.
		/// </summary>
		public bool Equals(PolicyDecisionClass other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		/// <summary>
		/// Null or an object of another type fails the pattern test and yields false; a matching
		/// type falls through to the typed Equals.
		/// </summary>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is PolicyDecisionClass o && Equals(o);
		}

		/// <summary>
		/// Takes the hash from the handle so that it agrees with Equals, which also compares only
		/// handles.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
	//Class wrapper
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class PolicyDecisionPrivate {
		
		public WebKit.Internal.PolicyDecisionPrivateOwnedHandle Handle { get; }
		
		/// <summary>
		/// Unlike PolicyDecisionClass, this class has no parameterless constructor, so every
		/// instance wraps a handle that the caller supplies.
		/// </summary>
		public PolicyDecisionPrivate(WebKit.Internal.PolicyDecisionPrivateOwnedHandle handle) {
			Handle = handle;
		}

		public bool Equals(PolicyDecisionPrivate other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is PolicyDecisionPrivate o && Equals(o);
		}

		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
	#region  CustomReplaceStart: WebKit.PolicyDecision.append::PolicyDecisionClassCode
	#endregion  // CustomReplaceEnd: WebKit.PolicyDecision.append::PolicyDecisionClassCode
}
