/*
 * Declares P/Invoke bindings for WebKit user content. Scripts, style sheets and filters are built
 * as owned handles, by New or NewForWorld or by the filter store's Finish calls. They are then
 * passed into the manager's Add and Remove calls through their abstract handle types, while the
 * manager itself travels as a raw IntPtr. Script message handlers are registered by name and
 * optional world name, and the same pair removes them. Replies to script messages go back through
 * the ScriptMessageReply calls, which take the same family of boxed handles.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib.Internal;

	/// <summary>
	/// Native entry points for user content: the manager, scripts, style sheets, content filters
	/// and their store, and script message replies.
	/// </summary>
	public class UserContentManager {
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_new")]
		public static extern IntPtr New();

		/// <summary>
		/// Takes the abstract handle, so owned and borrowed filters can both be passed. The
		/// caller's handle keeps its own lifetime and is still released by whoever holds it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_add_filter")]
		public static extern void AddFilter(IntPtr manager, UserContentFilterHandle filter);

		/// <summary>
		/// Takes the abstract handle, so a script from New or NewForWorld can be passed while the
		/// caller keeps ownership of that handle.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_add_script")]
		public static extern void AddScript(IntPtr manager, UserScriptHandle script);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_add_style_sheet")]
		public static extern void AddStyleSheet(IntPtr manager, UserStyleSheetHandle stylesheet);

		/// <summary>
		/// Returns the native gboolean result of registration. worldName may be a null string
		/// handle, while name may not.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_register_script_message_handler")]
		public static extern bool RegisterScriptMessageHandler(IntPtr manager, NonNullableUtf8StringHandle name, NullableUtf8StringHandle worldName);

		/// <summary>
		/// Same arguments and result as RegisterScriptMessageHandler, through the with_reply entry
		/// point.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_register_script_message_handler_with_reply")]
		public static extern bool RegisterScriptMessageHandlerWithReply(IntPtr manager, NonNullableUtf8StringHandle name, NullableUtf8StringHandle worldName);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_all_filters")]
		public static extern void RemoveAllFilters(IntPtr manager);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_all_scripts")]
		public static extern void RemoveAllScripts(IntPtr manager);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_all_style_sheets")]
		public static extern void RemoveAllStyleSheets(IntPtr manager);

		/// <summary>
		/// Takes the same handle family as AddFilter.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_filter")]
		public static extern void RemoveFilter(IntPtr manager, UserContentFilterHandle filter);

		/// <summary>
		/// Removes by identifier string instead of by handle. UserContentFilter.GetIdentifier reads
		/// this identifier from a filter.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_filter_by_id")]
		public static extern void RemoveFilterById(IntPtr manager, NonNullableUtf8StringHandle filterId);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_script")]
		public static extern void RemoveScript(IntPtr manager, UserScriptHandle script);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_remove_style_sheet")]
		public static extern void RemoveStyleSheet(IntPtr manager, UserStyleSheetHandle stylesheet);

		/// <summary>
		/// Takes the same name and worldName pair that was used when the handler was registered.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_manager_unregister_script_message_handler")]
		public static extern void UnregisterScriptMessageHandler(IntPtr manager, NonNullableUtf8StringHandle name, NullableUtf8StringHandle worldName);
	}

	public class UserScript {
		[DllImport("WebKit", EntryPoint = "webkit_user_script_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The source text must be non-null. allowList and blockList are NULL-terminated UTF-8
		/// string arrays, and the two enum arguments pass through unchanged.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_script_new")]
		public static extern UserScriptOwnedHandle New(NonNullableUtf8StringHandle source, WebKit.UserContentInjectedFrames injectedFrames, WebKit.UserScriptInjectionTime injectionTime, Utf8StringArrayNullTerminatedHandle allowList, Utf8StringArrayNullTerminatedHandle blockList);

		/// <summary>
		/// Takes the same arguments as New, plus a non-null worldName placed before the two lists.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_script_new_for_world")]
		public static extern UserScriptOwnedHandle NewForWorld(NonNullableUtf8StringHandle source, WebKit.UserContentInjectedFrames injectedFrames, WebKit.UserScriptInjectionTime injectionTime, NonNullableUtf8StringHandle worldName, Utf8StringArrayNullTerminatedHandle allowList, Utf8StringArrayNullTerminatedHandle blockList);

		[DllImport("WebKit", EntryPoint = "webkit_user_script_ref")]
		public static extern UserScriptOwnedHandle Ref(UserScriptHandle script);

		/// <summary>
		/// An owned handle drops its reference itself when released. Unref pairs only with a
		/// reference that no owned handle holds.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_script_unref")]
		public static extern void Unref(UserScriptHandle script);
	}

	public class UserStyleSheet {
		[DllImport("WebKit", EntryPoint = "webkit_user_style_sheet_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Mirrors UserScript.New, but the third argument is a UserStyleSheetLevel instead of an
		/// injection time.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_style_sheet_new")]
		public static extern UserStyleSheetOwnedHandle New(NonNullableUtf8StringHandle source, WebKit.UserContentInjectedFrames injectedFrames, WebKit.UserStyleLevel level, Utf8StringArrayNullTerminatedHandle allowList, Utf8StringArrayNullTerminatedHandle blockList);

		[DllImport("WebKit", EntryPoint = "webkit_user_style_sheet_new_for_world")]
		public static extern UserStyleSheetOwnedHandle NewForWorld(NonNullableUtf8StringHandle source, WebKit.UserContentInjectedFrames injectedFrames, WebKit.UserStyleLevel level, NonNullableUtf8StringHandle worldName, Utf8StringArrayNullTerminatedHandle allowList, Utf8StringArrayNullTerminatedHandle blockList);

		[DllImport("WebKit", EntryPoint = "webkit_user_style_sheet_ref")]
		public static extern UserStyleSheetOwnedHandle Ref(UserStyleSheetHandle styleSheet);

		/// <summary>
		/// The same pairing rule as UserScript.Unref applies.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_style_sheet_unref")]
		public static extern void Unref(UserStyleSheetHandle styleSheet);
	}

	public class UserContentFilter {
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The filter keeps the returned string and it is never null, so read it while the filter
		/// handle is alive.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_get_identifier")]
		public static extern NonNullableUtf8StringUnownedHandle GetIdentifier(UserContentFilterHandle filter);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_ref")]
		public static extern UserContentFilterOwnedHandle Ref(UserContentFilterHandle filter);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_unref")]
		public static extern void Unref(UserContentFilterHandle filter);
	}

	/// <summary>
	/// Each asynchronous call ends in its callback, where the matching *Finish call reads the
	/// result.
	/// </summary>
	public class UserContentFilterStore {
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// storagePath must be non-null. The store comes back as a raw pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_new")]
		public static extern IntPtr New(NonNullableUtf8StringHandle storagePath);

		/// <summary>
		/// The store keeps the returned path string, so copy it while the store is alive.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_get_path")]
		public static extern NonNullableUtf8StringUnownedHandle GetPath(IntPtr store);

		/// <summary>
		/// cancellable and userData are raw pointers, and IntPtr.Zero passes NULL. Keep the
		/// callback delegate reachable until it runs, because the garbage collector cannot see
		/// native references to it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_fetch_identifiers")]
		public static extern void FetchIdentifiers(IntPtr store, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// Has no error parameter. The returned NULL-terminated array belongs to the handle and is
		/// freed when that handle is released.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_fetch_identifiers_finish")]
		public static extern Utf8StringArrayNullTerminatedOwnedHandle FetchIdentifiersFinish(IntPtr store, IntPtr result);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_load")]
		public static extern void Load(IntPtr store, NonNullableUtf8StringHandle identifier, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// On failure, error carries the native error. Under the GIO convention the result is then
		/// NULL, which gives an invalid handle that release skips.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_load_finish")]
		public static extern UserContentFilterOwnedHandle LoadFinish(IntPtr store, IntPtr result, out ErrorOwnedHandle error);

		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_remove")]
		public static extern void Remove(IntPtr store, NonNullableUtf8StringHandle identifier, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// Success comes back as a gboolean, and any failure detail comes back through error.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_remove_finish")]
		public static extern bool RemoveFinish(IntPtr store, IntPtr result, out ErrorOwnedHandle error);

		/// <summary>
		/// The identifier names the stored filter, and source is passed as a raw pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_save")]
		public static extern void Save(IntPtr store, NonNullableUtf8StringHandle identifier, IntPtr source, IntPtr cancellable, Gio.Internal.AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// The result is an owned filter handle, ready for UserContentManager.AddFilter.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_save_finish")]
		public static extern UserContentFilterOwnedHandle SaveFinish(IntPtr store, IntPtr result, out ErrorOwnedHandle error);

		/// <summary>
		/// Same owned-handle and error pattern as SaveFinish.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_user_content_filter_store_save_from_file_finish")]
		public static extern UserContentFilterOwnedHandle SaveFromFileFinish(IntPtr store, IntPtr result, out ErrorOwnedHandle error);
	}

	public class ScriptMessageReply {
		[DllImport("WebKit", EntryPoint = "webkit_script_message_reply_get_type")]
		public static extern nuint GetGType();

		[DllImport("WebKit", EntryPoint = "webkit_script_message_reply_ref")]
		public static extern ScriptMessageReplyOwnedHandle Ref(ScriptMessageReplyHandle reply);

		/// <summary>
		/// Sends an error text back as the reply, where ReturnValue would send a value instead.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_message_reply_return_error_message")]
		public static extern void ReturnErrorMessage(ScriptMessageReplyHandle reply, NonNullableUtf8StringHandle errorMessage);

		/// <summary>
		/// replyValue is passed as a raw pointer, so the caller decides who owns it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_message_reply_return_value")]
		public static extern void ReturnValue(ScriptMessageReplyHandle reply, IntPtr replyValue);

		/// <summary>
		/// The same pairing rule as the other Unref calls applies: it balances only a reference
		/// that no owned handle holds.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_message_reply_unref")]
		public static extern void Unref(ScriptMessageReplyHandle reply);
	}
}
