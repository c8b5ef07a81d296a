/*
 * Wraps a native user content manager that holds the filters, scripts and style sheets added to it
 * and the script message handlers registered by name and optional world name. Add and Remove calls
 * pass the wrapped objects' handles straight to native code. Messages for a registered handler
 * arrive through the script-message-received signal or, for handlers registered with reply,
 * through script-message-with-reply-received, whose handlers return a bool and get a
 * ScriptMessageReply. The events connect and disconnect managed handlers through static signal
 * definitions shared by all instances.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserContentManager : GObject.Object, GObject.GTypeProvider {

		[VersionAttribute("2.6")]
		public static WebKit.UserContentManager New() {
			// true: the new wrapper owns the reference the native constructor returns.
			return new WebKit.UserContentManager(WebKit.Internal.UserContentManager.New(), true);
		}

		protected internal UserContentManager (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal UserContentManager (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.UserContentManager.GetGType ();
		}

		[VersionAttribute("2.24")]
		public void AddFilter(WebKit.UserContentFilter filter) {
			// Only the filter's handle is passed; the manager works on the native filter, not on
			// this wrapper.
			WebKit.Internal.UserContentManager.AddFilter(Handle, filter.Handle);
		}

		[VersionAttribute("2.6")]
		public void AddScript(WebKit.UserScript script) {
			WebKit.Internal.UserContentManager.AddScript(Handle, script.Handle);
		}

		[VersionAttribute("2.6")]
		public void AddStyleSheet(WebKit.UserStyleSheet stylesheet) {
			WebKit.Internal.UserContentManager.AddStyleSheet(Handle, stylesheet.Handle);
		}

		[VersionAttribute("2.40")]
		public bool RegisterScriptMessageHandler(string name, string worldName) {
			using var name_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (name);
			// worldName goes over as a nullable native string, so null is passed as null; the bool
			// from native code is returned unchanged.
			using var worldName_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (worldName);
			return WebKit.Internal.UserContentManager.RegisterScriptMessageHandler(Handle, name_native, worldName_native);
		}

		[VersionAttribute("2.40")]
		public bool RegisterScriptMessageHandlerWithReply(string name, string? worldName) {
			using var name_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (name);
			// Same string handling as RegisterScriptMessageHandler; here the parameter type also
			// admits null.
			using var worldName_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (worldName);
			return WebKit.Internal.UserContentManager.RegisterScriptMessageHandlerWithReply(Handle, name_native, worldName_native);
		}

		[VersionAttribute("2.24")]
		public void RemoveAllFilters() {
			WebKit.Internal.UserContentManager.RemoveAllFilters(Handle);
		}

		[VersionAttribute("2.6")]
		public void RemoveAllScripts() {
			WebKit.Internal.UserContentManager.RemoveAllScripts(Handle);
		}

		[VersionAttribute("2.6")]
		public void RemoveAllStyleSheets() {
			WebKit.Internal.UserContentManager.RemoveAllStyleSheets(Handle);
		}

		public void RemoveFilter(WebKit.UserContentFilter filter) {
			// Removes by the filter's handle; RemoveFilterById below removes by identifier string
			// instead.
			WebKit.Internal.UserContentManager.RemoveFilter(Handle, filter.Handle);
		}

		[VersionAttribute("2.26")]
		public void RemoveFilterById(string filterId) {
			using var filterId_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (filterId);
			 WebKit.Internal.UserContentManager.RemoveFilterById(Handle, filterId_native);
		}

		[VersionAttribute("2.32")]
		public void RemoveScript(WebKit.UserScript script) {
			WebKit.Internal.UserContentManager.RemoveScript(Handle, script.Handle);
		}

		[VersionAttribute("2.32")]
		public void RemoveStyleSheet(WebKit.UserStyleSheet stylesheet) {
			WebKit.Internal.UserContentManager.RemoveStyleSheet(Handle, stylesheet.Handle);
		}

		[VersionAttribute("2.40")]
		public void UnregisterScriptMessageHandler(string name, string worldName) {
			using var name_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (name);
			// Both native strings are disposed after the native call returns.
			using var worldName_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (worldName);
			 WebKit.Internal.UserContentManager.UnregisterScriptMessageHandler(Handle, name_native, worldName_native);
		}

		/// <summary>
		/// Adding and removing a handler map to Connect and Disconnect on the shared
		/// ScriptMessageReceivedSignal for this instance.
		/// </summary>
		public event GObject.SignalHandler<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageReceivedSignalArgs> OnScriptMessageReceived {
			add {
				ScriptMessageReceivedSignal.Connect (this, value, false, null);
			}
			remove {
				ScriptMessageReceivedSignal.Disconnect (this, value);
			}
		}

		/// <summary>
		/// Handlers return a bool, collected through the ReturningSignal definition.
		/// </summary>
		public event GObject.ReturningSignalHandler<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageWithReplyReceivedSignalArgs, bool> OnScriptMessageWithReplyReceived {
			add {
				ScriptMessageWithReplyReceivedSignal.Connect (this, value, false, null);
			}
			remove {
				ScriptMessageWithReplyReceivedSignal.Disconnect (this, value);
			}
		}

		/// <summary>
		/// Each definition pairs the native signal name with the managed event name.
		/// </summary>
		public static readonly GObject.Signal<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageReceivedSignalArgs> ScriptMessageReceivedSignal = new GObject.Signal<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageReceivedSignalArgs> ("script-message-received", "OnScriptMessageReceived");
		public static readonly GObject.ReturningSignal<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageWithReplyReceivedSignalArgs, bool> ScriptMessageWithReplyReceivedSignal = new GObject.ReturningSignal<WebKit.UserContentManager, WebKit.UserContentManager.ScriptMessageWithReplyReceivedSignalArgs, bool> ("script-message-with-reply-received", "OnScriptMessageWithReplyReceived");

		public sealed class ScriptMessageReceivedSignalArgs : GObject.SignalArgs {
			/// <summary>
			/// Value is read from slot 1 of Args on each access.
			/// </summary>
			public JavaScriptCore.Value Value { get => Extract<JavaScriptCore.Value>(Args [1]); }
		}

		public sealed class ScriptMessageWithReplyReceivedSignalArgs : GObject.SignalArgs {
			public JavaScriptCore.Value Value { get => Extract<JavaScriptCore.Value>(Args [1]); }
			/// <summary>
			/// Reply is read from slot 2, after the message value in slot 1.
			/// </summary>
			public WebKit.ScriptMessageReply Reply { get => Extract<WebKit.ScriptMessageReply>(Args [2]); }
		}
	}
}
