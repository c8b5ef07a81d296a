/*
 * Declares managed layouts for engine class structures that add nothing to GObjectClass, and
 * SafeHandle types that own or borrow native memory of those sizes. ObjectClassOwnedHandle<T> is a
 * self-typed base: each derived handle gets a Create that allocates one ObjectClassData-sized
 * block with GLib, and the handle frees that block on release. The Settings handles separate owned
 * memory from borrowed memory, and Copy turns a borrowed class structure into an owned duplicate.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GObject.Internal;

	/// <summary>
	/// The class structures of the engine's final classes hold only their parent GObjectClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct URIRequestClassData { public ObjectClassData ParentClass; }

	/// <summary>
	/// Sequential layout puts the single field at offset zero, so a pointer to one of these structs
	/// is also a pointer to its GObjectClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct URIResponseClassData { public ObjectClassData ParentClass; }

	[StructLayout(LayoutKind.Sequential)]
	public struct SettingsClassData { public ObjectClassData ParentClass; }

	/// <summary>
	/// Owned copy of a class structure made of its parent GObjectClass: allocated zeroed with GLib
	/// and freed with it. Handles are equal when their addresses are.
	/// </summary>
	public abstract class ObjectClassOwnedHandle<T> : SafeHandle where T : ObjectClassOwnedHandle<T>, new() {
		/// <summary>
		/// The constructor is parameterless so Create can build T through the new() constraint. The
		/// handle starts at zero, which counts as invalid, until Create sets it.
		/// </summary>
		protected ObjectClassOwnedHandle () : base (IntPtr.Zero, true) { }

		/// <summary>
		/// Sealed so every derived handle treats zero as invalid. SafeHandle skips ReleaseHandle
		/// for an invalid handle, so a handle that Create never filled is not freed.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public static T Create ()
		{
			var result = new T ();
			// The block size is the size of ObjectClassData whatever T is.
			result.SetHandle (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<ObjectClassData> ()));
			return result;
		}

		/// <summary>
		/// Equality compares addresses only, so two separate handle objects over the same block are
		/// equal. GetHashCode uses the same address to stay consistent with Equals.
		/// </summary>
		public override bool Equals (object? obj) => obj is ObjectClassOwnedHandle<T> other && handle == other.handle;

		public override int GetHashCode () => handle.GetHashCode ();

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	/// <summary>
	/// Each subclass only fixes T, so its inherited Create returns that exact handle type.
	/// </summary>
	public class NetworkSessionClassOwnedHandle : ObjectClassOwnedHandle<NetworkSessionClassOwnedHandle> { }
	public class WebContextClassOwnedHandle : ObjectClassOwnedHandle<WebContextClassOwnedHandle> { }
	public class UserMessageClassOwnedHandle : ObjectClassOwnedHandle<UserMessageClassOwnedHandle> { }
	public class UserContentManagerClassOwnedHandle : ObjectClassOwnedHandle<UserContentManagerClassOwnedHandle> { }
	public class UserContentFilterStoreClassOwnedHandle : ObjectClassOwnedHandle<UserContentFilterStoreClassOwnedHandle> { }
	public class URISchemeRequestClassOwnedHandle : ObjectClassOwnedHandle<URISchemeRequestClassOwnedHandle> { }
	public class URISchemeResponseClassOwnedHandle : ObjectClassOwnedHandle<URISchemeResponseClassOwnedHandle> { }
	public class SecurityManagerClassOwnedHandle : ObjectClassOwnedHandle<SecurityManagerClassOwnedHandle> { }
	public class WebInspectorClassOwnedHandle : ObjectClassOwnedHandle<WebInspectorClassOwnedHandle> { }
	public class UserMediaPermissionRequestClassOwnedHandle : ObjectClassOwnedHandle<UserMediaPermissionRequestClassOwnedHandle> { }
	public class ResponsePolicyDecisionClassOwnedHandle : ObjectClassOwnedHandle<ResponsePolicyDecisionClassOwnedHandle> { }
	public class PrintOperationClassOwnedHandle : ObjectClassOwnedHandle<PrintOperationClassOwnedHandle> { }
	public class PolicyDecisionClassOwnedHandle : ObjectClassOwnedHandle<PolicyDecisionClassOwnedHandle> { }
	public class PointerLockPermissionRequestClassOwnedHandle : ObjectClassOwnedHandle<PointerLockPermissionRequestClassOwnedHandle> { }
	public class OptionMenuClassOwnedHandle : ObjectClassOwnedHandle<OptionMenuClassOwnedHandle> { }
	public class NotificationPermissionRequestClassOwnedHandle : ObjectClassOwnedHandle<NotificationPermissionRequestClassOwnedHandle> { }
	public class NotificationClassOwnedHandle : ObjectClassOwnedHandle<NotificationClassOwnedHandle> { }
	public class NavigationPolicyDecisionClassOwnedHandle : ObjectClassOwnedHandle<NavigationPolicyDecisionClassOwnedHandle> { }
	public class PermissionRequestInterfaceOwnedHandle : ObjectClassOwnedHandle<PermissionRequestInterfaceOwnedHandle> { }
	public class PolicyDecisionPrivateOwnedHandle : ObjectClassOwnedHandle<PolicyDecisionPrivateOwnedHandle> { }

	public abstract class SettingsClassHandle : SafeHandle {
		protected SettingsClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public sealed override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class SettingsClassOwnedHandle : SettingsClassHandle {
		/// <summary>
		/// The handle takes ownership of ptr immediately. Release frees it with GLib, so the memory
		/// must come from GLib's allocator.
		/// </summary>
		public SettingsClassOwnedHandle (IntPtr ptr) : base (true) { SetHandle (ptr); }

		public static SettingsClassOwnedHandle Create () => new (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<SettingsClassData> ()));

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class SettingsClassUnownedHandle : SettingsClassHandle {
		public SettingsClassUnownedHandle (IntPtr ptr) : base (false) { SetHandle (ptr); }

		/// <summary>
		/// Copies exactly the size of SettingsClassData from the borrowed pointer into GLib memory,
		/// which the new owned handle frees. The source stays with its owner.
		/// </summary>
		public SettingsClassOwnedHandle Copy () => new (GLib.Functions.Memdup2 (handle, (nuint) Marshal.SizeOf<SettingsClassData> ()));

		/// <summary>
		/// Release frees nothing because the memory belongs to someone else.
		/// </summary>
		protected override bool ReleaseHandle () => true;
	}

	public abstract class SettingsClassArrayHandle : SafeHandle {
		protected SettingsClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle) { }

		public sealed override bool IsInvalid => handle == IntPtr.Zero;
	}
}
