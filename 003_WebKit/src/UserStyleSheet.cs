/*
 * Wraps a boxed native user style sheet: source text, the frames it applies to, a style level, and
 * optional allow and block lists. The factories marshal strings to UTF-8 native handles and
 * convert each non-null list into a null-terminated string array, using the null handle for a null
 * list. They then wrap the owned handle the native constructor returns. Ref gives a second wrapper
 * over the handle from the native ref call, and Unref releases a reference through this wrapper's
 * handle. Equality and hashing follow the handle.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class UserStyleSheet : GLib.BoxedRecord, IEquatable<UserStyleSheet>
    {
        public WebKit.Internal.UserStyleSheetOwnedHandle Handle { get; }
        public UserStyleSheet(WebKit.Internal.UserStyleSheetOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Normalises both cases to an owned handle. A pointer the caller owns is adopted, and a
        /// borrowed pointer is replaced by an owned copy.
        /// </summary>
        private UserStyleSheet(IntPtr ptr, bool ownsHandle) : this(ownsHandle ? new WebKit.Internal.UserStyleSheetOwnedHandle(ptr) : new WebKit.Internal.UserStyleSheetUnownedHandle(ptr).OwnedCopy()) { }
        [Version("2.6")]
        public static UserStyleSheet New(string source, UserContentInjectedFrames injectedFrames, UserStyleLevel level, string[]? allowList, string[]? blockList)
        {
            using var source_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(source);
            // Declared as the shared base handle type so that either the owned array or the null
            // handle fits. A null list and an empty list differ here, because only null produces
            // the null handle.
            GLib.Internal.Utf8StringArrayNullTerminatedHandle allowList_native = allowList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(allowList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            GLib.Internal.Utf8StringArrayNullTerminatedHandle blockList_native = blockList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(blockList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            // The native result goes to the public constructor, so the returned wrapper owns the
            // new style sheet's handle.
            return new UserStyleSheet(WebKit.Internal.UserStyleSheet.New(source_native, injectedFrames, level, allowList_native, blockList_native));
        }
        [Version("2.22")]
        public static UserStyleSheet NewForWorld(string source, UserContentInjectedFrames injectedFrames, UserStyleLevel level, string worldName, string[]? allowList, string[]? blockList)
        {
            using var source_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(source);
            // The world name is marshalled the same way as source. Both native strings are
            // released when the method returns.
            using var worldName_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(worldName);
            GLib.Internal.Utf8StringArrayNullTerminatedHandle allowList_native = allowList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(allowList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            GLib.Internal.Utf8StringArrayNullTerminatedHandle blockList_native = blockList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(blockList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            return new UserStyleSheet(WebKit.Internal.UserStyleSheet.NewForWorld(source_native, injectedFrames, level, worldName_native, allowList_native, blockList_native));
        }
        public static new GObject.Type GetGType() => WebKit.Internal.UserStyleSheet.GetGType();
        [Version("2.6")]
        public UserStyleSheet Ref()
        {
            // Produces a separate wrapper for the handle returned by the native ref call; the
            // current wrapper is unaffected.
            return new UserStyleSheet(WebKit.Internal.UserStyleSheet.Ref(Handle));
        }
        [Version("2.6")]
        public void Unref()
        {
            // Hands this wrapper's handle to the native unref call and leaves the Handle property
            // as it is.
            WebKit.Internal.UserStyleSheet.Unref(Handle);
        }
        /// <summary>
        /// DangerousGetHandle exposes the raw pointer without adding a reference, so callers rely
        /// on Handle staying alive.
        /// </summary>
        IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();
        public bool Equals(UserStyleSheet? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Distinct wrappers are equal when their handles are. The hash code is taken from the
            // same handle, so the two agree.
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj is UserStyleSheet d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
