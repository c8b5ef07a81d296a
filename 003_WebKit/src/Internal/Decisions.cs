/*
 * Declares raw P/Invoke entry points into the WebKit library for objects that a web view passes to
 * its signals. The classes have no state and only static externs. Most take the object as a bare
 * IntPtr, so the caller must keep the managed wrapper alive across the call. PermissionStateQuery,
 * OptionMenuItem and ScriptDialog take SafeHandle parameters, which the marshaller keeps from
 * being released for the duration of the call. Every class has GetGType, which reports its GType
 * to the GObject layer.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib.Internal;

	/// <summary>
	/// Native entry points for what a web view hands to its signals: policy decisions,
	/// permission requests and queries, notifications, option menus, print operations, script
	/// dialogs and the inspector.
	/// </summary>
	public class PolicyDecision {
		[DllImport("WebKit", EntryPoint = "webkit_policy_decision_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Download, Ignore, Use and UseWithPolicies are the ways to answer a decision, and a
		/// handler picks one of them.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_policy_decision_download")]
		public static extern void Download(IntPtr decision);

		[DllImport("WebKit", EntryPoint = "webkit_policy_decision_ignore")]
		public static extern void Ignore(IntPtr decision);

		[DllImport("WebKit", EntryPoint = "webkit_policy_decision_use")]
		public static extern void Use(IntPtr decision);

		/// <summary>
		/// policies is passed to native code as is, with no managed check on the pointer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_policy_decision_use_with_policies")]
		public static extern void UseWithPolicies(IntPtr decision, IntPtr policies);
	}

	/// <summary>
	/// Only the type getter is bound here; a navigation decision is answered through the
	/// PolicyDecision functions with the same pointer.
	/// </summary>
	public class NavigationPolicyDecision {
		[DllImport("WebKit", EntryPoint = "webkit_navigation_policy_decision_get_type")]
		public static extern nuint GetGType();
	}

	public class ResponsePolicyDecision {
		[DllImport("WebKit", EntryPoint = "webkit_response_policy_decision_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// GetRequest and GetResponse return bare pointers with no handle, so the managed side
		/// neither adds nor releases a reference for them.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_response_policy_decision_get_request")]
		public static extern IntPtr GetRequest(IntPtr decision);

		[DllImport("WebKit", EntryPoint = "webkit_response_policy_decision_get_response")]
		public static extern IntPtr GetResponse(IntPtr decision);

		/// <summary>
		/// Both return a gboolean, which the default bool marshalling reads as a 4-byte value where
		/// non-zero means true.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_response_policy_decision_is_main_frame_main_resource")]
		public static extern bool IsMainFrameMainResource(IntPtr decision);

		[DllImport("WebKit", EntryPoint = "webkit_response_policy_decision_is_mime_type_supported")]
		public static extern bool IsMimeTypeSupported(IntPtr decision);
	}

	/// <summary>
	/// The three permission request classes bind only their GType, which tells which kind of
	/// request a signal delivered.
	/// </summary>
	public class NotificationPermissionRequest {
		[DllImport("WebKit", EntryPoint = "webkit_notification_permission_request_get_type")]
		public static extern nuint GetGType();
	}

	public class PointerLockPermissionRequest {
		[DllImport("WebKit", EntryPoint = "webkit_pointer_lock_permission_request_get_type")]
		public static extern nuint GetGType();
	}

	public class UserMediaPermissionRequest {
		[DllImport("WebKit", EntryPoint = "webkit_user_media_permission_request_get_type")]
		public static extern nuint GetGType();
	}

	public class PermissionStateQuery {
		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Finish answers the query with a state, and the enum crosses to native code as its
		/// underlying integer.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_finish")]
		public static extern void Finish(PermissionStateQueryHandle query, WebKit.PermissionState state);

		/// <summary>
		/// The name and the origin come back as unowned handles, so the managed side takes no
		/// ownership of either.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_get_name")]
		public static extern NonNullableUtf8StringUnownedHandle GetName(PermissionStateQueryHandle query);

		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_get_security_origin")]
		public static extern SecurityOriginUnownedHandle GetSecurityOrigin(PermissionStateQueryHandle query);

		/// <summary>
		/// Ref returns an owned handle, so the added reference is dropped when that handle is
		/// released. Unref drops a reference at once through whatever handle it is given.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_ref")]
		public static extern PermissionStateQueryOwnedHandle Ref(PermissionStateQueryHandle query);

		[DllImport("WebKit", EntryPoint = "webkit_permission_state_query_unref")]
		public static extern void Unref(PermissionStateQueryHandle query);
	}

	public class Notification {
		[DllImport("WebKit", EntryPoint = "webkit_notification_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Clicked and Close report the user's actions on the notification back to the engine.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_notification_clicked")]
		public static extern void Clicked(IntPtr notification);

		[DllImport("WebKit", EntryPoint = "webkit_notification_close")]
		public static extern void Close(IntPtr notification);

		[DllImport("WebKit", EntryPoint = "webkit_notification_get_body")]
		public static extern NonNullableUtf8StringUnownedHandle GetBody(IntPtr notification);

		[DllImport("WebKit", EntryPoint = "webkit_notification_get_id")]
		public static extern ulong GetId(IntPtr notification);

		/// <summary>
		/// The tag uses the nullable string handle, while the body and title use the non-nullable
		/// one.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_notification_get_tag")]
		public static extern NullableUtf8StringUnownedHandle GetTag(IntPtr notification);

		[DllImport("WebKit", EntryPoint = "webkit_notification_get_title")]
		public static extern NonNullableUtf8StringUnownedHandle GetTitle(IntPtr notification);
	}

	public class OptionMenu {
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// ActivateItem, GetItem and SelectItem take a zero-based position below GetNItems. Because
		/// the index is a uint, a negative index cannot be passed.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_activate_item")]
		public static extern void ActivateItem(IntPtr menu, uint index);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_close")]
		public static extern void Close(IntPtr menu);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_get_event")]
		public static extern IntPtr GetEvent(IntPtr menu);

		/// <summary>
		/// GetItem returns an unowned item handle, and OptionMenuItem.Copy makes an item the caller
		/// owns.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_get_item")]
		public static extern OptionMenuItemUnownedHandle GetItem(IntPtr menu, uint index);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_get_n_items")]
		public static extern uint GetNItems(IntPtr menu);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_select_item")]
		public static extern void SelectItem(IntPtr menu, uint index);
	}

	public class OptionMenuItem {
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Copy gives an owned handle. Free releases an item directly through any handle it is
		/// given, so don't Free an item that an owned handle will also release.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_copy")]
		public static extern OptionMenuItemOwnedHandle Copy(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_free")]
		public static extern void Free(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_get_label")]
		public static extern NonNullableUtf8StringUnownedHandle GetLabel(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_get_tooltip")]
		public static extern NullableUtf8StringUnownedHandle GetTooltip(OptionMenuItemHandle item);

		/// <summary>
		/// The Is* queries describe the item's state and its grouping: a group label heads a group,
		/// and the group's members report IsGroupChild.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_is_enabled")]
		public static extern bool IsEnabled(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_is_group_child")]
		public static extern bool IsGroupChild(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_is_group_label")]
		public static extern bool IsGroupLabel(OptionMenuItemHandle item);

		[DllImport("WebKit", EntryPoint = "webkit_option_menu_item_is_selected")]
		public static extern bool IsSelected(OptionMenuItemHandle item);
	}

	public class PrintOperation {
		[DllImport("WebKit", EntryPoint = "webkit_print_operation_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// New takes the web view pointer and returns the new operation as a raw pointer with no
		/// handle around it, so ownership rests with whatever code wraps it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_print_operation_new")]
		public static extern IntPtr New(IntPtr webView);

		[DllImport("WebKit", EntryPoint = "webkit_print_operation_get_page_setup")]
		public static extern IntPtr GetPageSetup(IntPtr printOperation);

		[DllImport("WebKit", EntryPoint = "webkit_print_operation_get_print_settings")]
		public static extern IntPtr GetPrintSettings(IntPtr printOperation);

		[DllImport("WebKit", EntryPoint = "webkit_print_operation_print")]
		public static extern void Print(IntPtr printOperation);

		/// <summary>
		/// RunDialog takes a raw parent window pointer, and its enum result reports the user's
		/// choice.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_print_operation_run_dialog")]
		public static extern WebKit.PrintOperationResponse RunDialog(IntPtr printOperation, IntPtr parent);

		/// <summary>
		/// The setters take raw pointers to the page setup and print settings objects, and no
		/// handle keeps those objects alive during the call.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_print_operation_set_page_setup")]
		public static extern void SetPageSetup(IntPtr printOperation, IntPtr pageSetup);

		[DllImport("WebKit", EntryPoint = "webkit_print_operation_set_print_settings")]
		public static extern void SetPrintSettings(IntPtr printOperation, IntPtr printSettings);
	}

	public class ScriptDialog {
		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The ScriptDialog calls take a SafeHandle, so the dialog cannot be released while a call
		/// is running.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_close")]
		public static extern void Close(ScriptDialogHandle dialog);

		/// <summary>
		/// ConfirmSetConfirmed applies to confirm dialogs and PromptSetText to prompt dialogs; call
		/// GetDialogType first to learn which kind this dialog is.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_confirm_set_confirmed")]
		public static extern void ConfirmSetConfirmed(ScriptDialogHandle dialog, bool confirmed);

		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_get_dialog_type")]
		public static extern WebKit.ScriptDialogType GetDialogType(ScriptDialogHandle dialog);

		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_get_message")]
		public static extern NonNullableUtf8StringUnownedHandle GetMessage(ScriptDialogHandle dialog);

		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_prompt_get_default_text")]
		public static extern NonNullableUtf8StringUnownedHandle PromptGetDefaultText(ScriptDialogHandle dialog);

		/// <summary>
		/// The text goes in as a UTF-8 string handle, so the caller creates it before the call and
		/// disposes it afterwards.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_prompt_set_text")]
		public static extern void PromptSetText(ScriptDialogHandle dialog, NonNullableUtf8StringHandle text);

		/// <summary>
		/// As with PermissionStateQuery, Ref returns an owned handle for the added reference, and
		/// Unref releases one reference directly.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_ref")]
		public static extern ScriptDialogOwnedHandle Ref(ScriptDialogHandle dialog);

		[DllImport("WebKit", EntryPoint = "webkit_script_dialog_unref")]
		public static extern void Unref(ScriptDialogHandle dialog);
	}

	public class WebInspector {
		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Attach, Detach, Show and Close act on the inspector window. GetCanAttach and IsAttached
		/// report whether attaching is possible and whether it has happened.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_attach")]
		public static extern void Attach(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_close")]
		public static extern void Close(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_detach")]
		public static extern void Detach(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_get_attached_height")]
		public static extern uint GetAttachedHeight(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_get_can_attach")]
		public static extern bool GetCanAttach(IntPtr inspector);

		/// <summary>
		/// The inspected address comes back in the nullable string handle, so the result may be
		/// null.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_get_inspected_uri")]
		public static extern NullableUtf8StringUnownedHandle GetInspectedUri(IntPtr inspector);

		/// <summary>
		/// The inspected web view comes back as a bare pointer, and nothing here adds a reference
		/// to it.
		/// </summary>
		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_get_web_view")]
		public static extern IntPtr GetWebView(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_is_attached")]
		public static extern bool IsAttached(IntPtr inspector);

		[DllImport("WebKit", EntryPoint = "webkit_web_inspector_show")]
		public static extern void Show(IntPtr inspector);
	}
}
