/*
 * Wraps a native reply record through an owned handle. Managed code answers a script message with
 * either a JavaScriptCore value or an error message string. ReturnValue and ReturnErrorMessage
 * forward to native bindings with Handle first, and the error text travels in a disposable UTF-8
 * handle that lives only for the call. Ref gives a new wrapper around the handle that the native
 * Ref returns, Unref acts on this instance's own handle, and equality and hashing follow the
 * handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class ScriptMessageReply : GLib.BoxedRecord, IEquatable<WebKit.ScriptMessageReply> {
		
		public WebKit.Internal.ScriptMessageReplyOwnedHandle Handle { get; }
		
		public ScriptMessageReply(WebKit.Internal.ScriptMessageReplyOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>
		/// Either branch ends with an owned handle type: true adopts ptr directly, and false wraps
		/// it as unowned and then takes OwnedCopy.
		/// </summary>
		private ScriptMessageReply(System.IntPtr ptr, bool ownsHandle) : this (ownsHandle ? new WebKit.Internal.ScriptMessageReplyOwnedHandle(ptr) : new WebKit.Internal.ScriptMessageReplyUnownedHandle(ptr).OwnedCopy()) {}
		
		public static GObject.Type GetGType() {
			
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.ScriptMessageReply.GetGType();
		}

		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Returns a separate wrapper whose Handle comes from the native Ref; it compares equal to
		/// this one only if the handles report equal.
		/// </summary>
		[Version("2.40")]
		public WebKit.ScriptMessageReply Ref() {
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.Ref.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.Ref.before
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.native_impl::Method.Ref
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.native_impl::Method.Ref
			var result = new WebKit.ScriptMessageReply(WebKit.Internal.ScriptMessageReply.Ref(Handle));
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.Ref.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.Ref.after
			return result;
		}
		/// <summary>
		/// The managed side does not track whether a reply was already sent, so nothing here stops
		/// this being called after ReturnValue or twice in a row.
		/// </summary>
		[Version("2.40")]
		public void ReturnErrorMessage(string errorMessage) {
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.ReturnErrorMessage.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.ReturnErrorMessage.before
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.native_impl::Method.ReturnErrorMessage
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.native_impl::Method.ReturnErrorMessage

			// The using declaration releases this UTF-8 copy of errorMessage when the method
			// exits, after the native call has used it.
			using var errorMessageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(errorMessage);

			WebKit.Internal.ScriptMessageReply.ReturnErrorMessage(Handle, errorMessageOwnedHandle);
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.ReturnErrorMessage.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.ReturnErrorMessage.after

		}
		/// <summary>
		/// replyValue.Handle is read while the arguments are built, so a null value throws
		/// NullReferenceException before native code runs.
		/// </summary>
		[Version("2.40")]
		public void ReturnValue(JavaScriptCore.Value replyValue) {
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.ReturnValue.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.ReturnValue.before
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.native_impl::Method.ReturnValue
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.native_impl::Method.ReturnValue
			WebKit.Internal.ScriptMessageReply.ReturnValue(Handle, replyValue.Handle);
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.ReturnValue.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.ReturnValue.after

		}
		/// <summary>
		/// Acts on this instance's Handle, which stays assigned afterwards.
		/// </summary>
		[Version("2.40")]
		public void Unref() {
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.Unref.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.Unref.before
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.native_impl::Method.Unref
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.native_impl::Method.Unref
			WebKit.Internal.ScriptMessageReply.Unref(Handle);
			#region  CustomReplaceStart: WebKit.ScriptMessageReply.custom_impl::Method.Unref.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.custom_impl::Method.Unref.after

		}
		/// <summary>
		/// The explicit interface implementation keeps the raw pointer off the public surface of
		/// ScriptMessageReply.
		/// </summary>
		System.IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise the handles decide.
		/// </summary>
		public bool Equals(ScriptMessageReply other)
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

			// Null or a different type fails the pattern test and yields false.
			return obj is ScriptMessageReply o && Equals(o);
		}

		public override int GetHashCode()
		{
			// Hashes the handle, consistent with the handle-based Equals.
			return Handle.GetHashCode();
		}
		#region  CustomReplaceStart: WebKit.ScriptMessageReply.members
		#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.members
	}
	#region  CustomReplaceStart: WebKit.ScriptMessageReply.append::Code
	#endregion  // CustomReplaceEnd: WebKit.ScriptMessageReply.append::Code
}
