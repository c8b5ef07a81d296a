/*
 * Wraps native boxed WebKit records in SafeHandle subclasses, so that freeing them follows .NET
 * disposal and finalization. BoxedHandle holds the shared logic: a zero pointer counts as invalid,
 * and both copying and releasing go through GObject.Internal.Boxed, keyed by the GType that each
 * family's BoxedType supplies. Each of the nine record families repeats the same three classes: an
 * abstract handle that fixes the GType, an owned handle, and an unowned handle that can make an
 * owned copy. Bindings declare the abstract type as the parameter, so callers can pass either
 * ownership kind.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Handle of a boxed record: an owned handle holds a copy (for reference-counted records a
	/// reference) made with g_boxed_copy and drops it with g_boxed_free; an unowned handle borrows.
	/// </summary>
	public abstract class BoxedHandle : SafeHandle {
		/// <summary>
		/// Starts with a zero pointer. Derived constructors then call SetHandle, or the P/Invoke
		/// marshaller sets the pointer itself when it builds a handle for a return value.
		/// </summary>
		protected BoxedHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		/// <summary>
		/// SafeHandle skips ReleaseHandle for invalid handles. An owned handle still at zero, for
		/// example one built from a NULL native return, therefore never reaches Boxed.Free. The
		/// property is sealed so every family shares this test.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Read on every copy and release, so the override calls its family's native get_type
		/// function each time instead of caching a value.
		/// </summary>
		protected abstract nuint BoxedType { get; }

		/// <summary>
		/// Returns a raw pointer to a new copy that the caller then owns. OwnedCopy takes ownership
		/// by wrapping it in an owned handle.
		/// </summary>
		protected IntPtr CopyBoxed () => GObject.Internal.Boxed.Copy (BoxedType, handle);

		protected override bool ReleaseHandle ()
		{
			// BoxedType and handle are read into locals first. This lets the delegate run with
			// only the captured type and pointer, and it never needs to read this SafeHandle.
			var type = BoxedType;
			var ptr = handle;
			GObject.Internal.InstanceCache.Release (() => GObject.Internal.Boxed.Free (type, ptr));
			// Returning true tells SafeHandle that the release succeeded. The actual free is
			// whatever InstanceCache.Release does with the delegate.
			return true;
		}
	}

	/// <summary>
	/// Sets the GType for proxy settings. Bindings such as SetProxySettings, AddProxyForScheme and
	/// Copy take this abstract type, so owned and unowned handles both fit.
	/// </summary>
	public abstract class NetworkProxySettingsHandle : BoxedHandle {
		protected NetworkProxySettingsHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => NetworkProxySettings.GetGType ();
	}

	public class NetworkProxySettingsOwnedHandle : NetworkProxySettingsHandle {
		/// <summary>
		/// The parameterless constructor lets the marshaller create this type for returns such as
		/// NetworkProxySettings.New and Copy, then store the native pointer in it.
		/// </summary>
		public NetworkProxySettingsOwnedHandle () : base (true) { }
		/// <summary>
		/// Adopts ptr, and this handle will free it on release. The same pointer must not also be
		/// freed elsewhere or held by a second owned handle.
		/// </summary>
		public NetworkProxySettingsOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class NetworkProxySettingsUnownedHandle : NetworkProxySettingsHandle {
		/// <summary>
		/// A shared instance whose pointer stays zero, for passing a native NULL where a handle is
		/// expected. It owns nothing, so many callers can use it and none needs to dispose it.
		/// </summary>
		public static NetworkProxySettingsUnownedHandle NullHandle { get; } = new ();
		public NetworkProxySettingsUnownedHandle () : base (false) { }
		public NetworkProxySettingsUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		/// <summary>
		/// Example: a pointer borrowed from native code is wrapped in an unowned handle. OwnedCopy
		/// then yields a separate copy that stays valid after the borrowed record is gone, and it
		/// is freed when that owned handle is released.
		/// </summary>
		public NetworkProxySettingsOwnedHandle OwnedCopy () => new (CopyBoxed ());
		/// <summary>
		/// Passing false for ownsHandle already stops SafeHandle from releasing. This override also
		/// returns true without freeing, so a borrowed record is never freed from .NET.
		/// </summary>
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same three-class pattern as proxy settings, keyed by SecurityOrigin.GetGType.
	/// SecurityOrigin.New, NewForUri and Ref return the owned form.
	/// </summary>
	public abstract class SecurityOriginHandle : BoxedHandle {
		protected SecurityOriginHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => SecurityOrigin.GetGType ();
	}

	public class SecurityOriginOwnedHandle : SecurityOriginHandle {
		public SecurityOriginOwnedHandle () : base (true) { }
		public SecurityOriginOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class SecurityOriginUnownedHandle : SecurityOriginHandle {
		public static SecurityOriginUnownedHandle NullHandle { get; } = new ();
		public SecurityOriginUnownedHandle () : base (false) { }
		public SecurityOriginUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public SecurityOriginOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same pattern, keyed by UserScript.GetGType. UserScript.New, NewForWorld and Ref return the
	/// owned form.
	/// </summary>
	public abstract class UserScriptHandle : BoxedHandle {
		protected UserScriptHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => UserScript.GetGType ();
	}

	public class UserScriptOwnedHandle : UserScriptHandle {
		public UserScriptOwnedHandle () : base (true) { }
		public UserScriptOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class UserScriptUnownedHandle : UserScriptHandle {
		public static UserScriptUnownedHandle NullHandle { get; } = new ();
		public UserScriptUnownedHandle () : base (false) { }
		public UserScriptUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public UserScriptOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same pattern, keyed by UserStyleSheet.GetGType. UserStyleSheet.New, NewForWorld and Ref
	/// return the owned form.
	/// </summary>
	public abstract class UserStyleSheetHandle : BoxedHandle {
		protected UserStyleSheetHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => UserStyleSheet.GetGType ();
	}

	public class UserStyleSheetOwnedHandle : UserStyleSheetHandle {
		public UserStyleSheetOwnedHandle () : base (true) { }
		public UserStyleSheetOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class UserStyleSheetUnownedHandle : UserStyleSheetHandle {
		public static UserStyleSheetUnownedHandle NullHandle { get; } = new ();
		public UserStyleSheetUnownedHandle () : base (false) { }
		public UserStyleSheetUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public UserStyleSheetOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same pattern, keyed by UserContentFilter.GetGType. The filter store's LoadFinish, SaveFinish
	/// and SaveFromFileFinish return the owned form.
	/// </summary>
	public abstract class UserContentFilterHandle : BoxedHandle {
		protected UserContentFilterHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => UserContentFilter.GetGType ();
	}

	public class UserContentFilterOwnedHandle : UserContentFilterHandle {
		public UserContentFilterOwnedHandle () : base (true) { }
		public UserContentFilterOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class UserContentFilterUnownedHandle : UserContentFilterHandle {
		public static UserContentFilterUnownedHandle NullHandle { get; } = new ();
		public UserContentFilterUnownedHandle () : base (false) { }
		public UserContentFilterUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public UserContentFilterOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same pattern, keyed by ScriptMessageReply.GetGType. ScriptMessageReply.Ref returns the owned
	/// form.
	/// </summary>
	public abstract class ScriptMessageReplyHandle : BoxedHandle {
		protected ScriptMessageReplyHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => ScriptMessageReply.GetGType ();
	}

	public class ScriptMessageReplyOwnedHandle : ScriptMessageReplyHandle {
		public ScriptMessageReplyOwnedHandle () : base (true) { }
		public ScriptMessageReplyOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class ScriptMessageReplyUnownedHandle : ScriptMessageReplyHandle {
		public static ScriptMessageReplyUnownedHandle NullHandle { get; } = new ();
		public ScriptMessageReplyUnownedHandle () : base (false) { }
		public ScriptMessageReplyUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public ScriptMessageReplyOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same three-class pattern, keyed by ScriptDialog.GetGType.
	/// </summary>
	public abstract class ScriptDialogHandle : BoxedHandle {
		protected ScriptDialogHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => ScriptDialog.GetGType ();
	}

	public class ScriptDialogOwnedHandle : ScriptDialogHandle {
		public ScriptDialogOwnedHandle () : base (true) { }
		public ScriptDialogOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class ScriptDialogUnownedHandle : ScriptDialogHandle {
		public static ScriptDialogUnownedHandle NullHandle { get; } = new ();
		public ScriptDialogUnownedHandle () : base (false) { }
		public ScriptDialogUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public ScriptDialogOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same three-class pattern, keyed by PermissionStateQuery.GetGType.
	/// </summary>
	public abstract class PermissionStateQueryHandle : BoxedHandle {
		protected PermissionStateQueryHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => PermissionStateQuery.GetGType ();
	}

	public class PermissionStateQueryOwnedHandle : PermissionStateQueryHandle {
		public PermissionStateQueryOwnedHandle () : base (true) { }
		public PermissionStateQueryOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class PermissionStateQueryUnownedHandle : PermissionStateQueryHandle {
		public static PermissionStateQueryUnownedHandle NullHandle { get; } = new ();
		public PermissionStateQueryUnownedHandle () : base (false) { }
		public PermissionStateQueryUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public PermissionStateQueryOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// Same three-class pattern, keyed by OptionMenuItem.GetGType.
	/// </summary>
	public abstract class OptionMenuItemHandle : BoxedHandle {
		protected OptionMenuItemHandle (bool ownsHandle) : base (ownsHandle) { }
		protected override nuint BoxedType => OptionMenuItem.GetGType ();
	}

	public class OptionMenuItemOwnedHandle : OptionMenuItemHandle {
		public OptionMenuItemOwnedHandle () : base (true) { }
		public OptionMenuItemOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }
	}

	public class OptionMenuItemUnownedHandle : OptionMenuItemHandle {
		public static OptionMenuItemUnownedHandle NullHandle { get; } = new ();
		public OptionMenuItemUnownedHandle () : base (false) { }
		public OptionMenuItemUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }
		public OptionMenuItemOwnedHandle OwnedCopy () => new (CopyBoxed ());
		protected override bool ReleaseHandle () => true;
	}
}
