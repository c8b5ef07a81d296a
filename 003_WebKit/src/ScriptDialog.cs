/*
 * Wraps a native script dialog record held through an owned handle. Managed code can read the
 * dialog's type, message and default prompt text, set a confirm answer or prompt text, and close
 * the dialog. Every method forwards to a static native binding with Handle as the first argument.
 * Outgoing text passes through a disposable UTF-8 handle, and returned text comes back through
 * ConvertToString. Ref yields a new wrapper around whatever the native Ref returns, Unref acts on
 * this instance's own handle, and equality and hashing rest on the handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class ScriptDialog : GLib.BoxedRecord, IEquatable<WebKit.ScriptDialog> {
		
		/// <summary>
		/// This is the only state; it is assigned once in a constructor, and every member reads it.
		/// </summary>
		public WebKit.Internal.ScriptDialogOwnedHandle Handle { get; }
		
		public ScriptDialog(WebKit.Internal.ScriptDialogOwnedHandle handle) {
			Handle = handle;
		}

		/// <summary>
		/// When ownsHandle is true, ptr is adopted directly. When it is false, ptr is wrapped as
		/// unowned and OwnedCopy is taken, so either branch leaves the instance holding an owned
		/// handle type.
		/// </summary>
		private ScriptDialog(System.IntPtr ptr, bool ownsHandle) : this (ownsHandle ? new WebKit.Internal.ScriptDialogOwnedHandle(ptr) : new WebKit.Internal.ScriptDialogUnownedHandle(ptr).OwnedCopy()) {}
		
		/// <summary>
		/// Declared without new because the class implements only interfaces and has no inherited
		/// GetGType to hide.
		/// </summary>
		public static GObject.Type GetGType() {
			
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.ScriptDialog.GetGType();
		}

		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Passes only the handle; nothing here marks the managed instance as closed, so its other
		/// methods remain callable afterwards.
		/// </summary>
		[Version("2.24")]
		public void Close() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Close.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Close.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.Close
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.Close
			WebKit.Internal.ScriptDialog.Close(Handle);
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Close.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Close.after

		}
		/// <summary>
		/// Sends the flag as given, without first checking GetDialogType, so deciding when a
		/// confirm answer applies is left to the caller.
		/// </summary>
		public void ConfirmSetConfirmed(bool confirmed) {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.ConfirmSetConfirmed.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.ConfirmSetConfirmed.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.ConfirmSetConfirmed
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.ConfirmSetConfirmed
			WebKit.Internal.ScriptDialog.ConfirmSetConfirmed(Handle, confirmed);
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.ConfirmSetConfirmed.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.ConfirmSetConfirmed.after

		}
		/// <summary>
		/// Returns the native enumeration value as ScriptDialogType without any mapping.
		/// </summary>
		public WebKit.ScriptDialogType GetDialogType() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.GetDialogType.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.GetDialogType.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.GetDialogType
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.GetDialogType
			var result = WebKit.Internal.ScriptDialog.GetDialogType(Handle);
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.GetDialogType.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.GetDialogType.after
			return result;
		}
		/// <summary>
		/// Returns a non-nullable string, unlike the SecurityOrigin getters, which return string?.
		/// </summary>
		public string GetMessage() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.GetMessage.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.GetMessage.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.GetMessage
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.GetMessage
			var result = WebKit.Internal.ScriptDialog.GetMessage(Handle).ConvertToString();
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.GetMessage.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.GetMessage.after
			return result;
		}
		/// <summary>
		/// Converts the native default prompt text the same way as GetMessage.
		/// </summary>
		public string PromptGetDefaultText() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.PromptGetDefaultText.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.PromptGetDefaultText.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.PromptGetDefaultText
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.PromptGetDefaultText
			var result = WebKit.Internal.ScriptDialog.PromptGetDefaultText(Handle).ConvertToString();
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.PromptGetDefaultText.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.PromptGetDefaultText.after
			return result;
		}
		public void PromptSetText(string text) {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.PromptSetText.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.PromptSetText.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.PromptSetText
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.PromptSetText

			// A using declaration disposes this UTF-8 copy of text when the method exits, which is
			// after the native call has run, including when that call throws.
			using var textOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(text);

			WebKit.Internal.ScriptDialog.PromptSetText(Handle, textOwnedHandle);
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.PromptSetText.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.PromptSetText.after

		}
		/// <summary>
		/// Returns a distinct wrapper built from the handle that the native Ref gives back; it
		/// equals this instance only if the two handles report equal.
		/// </summary>
		[Version("2.24")]
		public WebKit.ScriptDialog Ref() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Ref.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Ref.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.Ref
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.Ref
			var result = new WebKit.ScriptDialog(WebKit.Internal.ScriptDialog.Ref(Handle));
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Ref.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Ref.after
			return result;
		}
		/// <summary>
		/// Acts on this instance's own Handle; the property is not changed or cleared afterwards.
		/// </summary>
		[Version("2.24")]
		public void Unref() {
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Unref.before
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Unref.before
			#region  CustomReplaceStart: WebKit.ScriptDialog.native_impl::Method.Unref
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.native_impl::Method.Unref
			WebKit.Internal.ScriptDialog.Unref(Handle);
			#region  CustomReplaceStart: WebKit.ScriptDialog.custom_impl::Method.Unref.after
			#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.custom_impl::Method.Unref.after

		}
		/// <summary>
		/// This is an explicit BoxedRecord implementation, so the raw pointer from
		/// DangerousGetHandle is reachable only through the interface, not as a public member of
		/// ScriptDialog.
		/// </summary>
		System.IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise the result is whatever
		/// Handle.Equals reports.
		/// </summary>
		public bool Equals(ScriptDialog other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		/// <summary>
		/// An object of another type fails the pattern test and yields false.
		/// </summary>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is ScriptDialog o && Equals(o);
		}

		/// <summary>
		/// Built from the handle so that it stays consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
		#region  CustomReplaceStart: WebKit.ScriptDialog.members
		#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.members
	}
	#region  CustomReplaceStart: WebKit.ScriptDialog.append::Code
	#endregion  // CustomReplaceEnd: WebKit.ScriptDialog.append::Code
}
