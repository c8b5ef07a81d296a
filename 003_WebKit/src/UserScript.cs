/*
 * Wraps a boxed native user script: source text, the frames it is injected into, an injection
 * time, and optional allow and block lists. The factories marshal strings to UTF-8 native handles
 * and turn each non-null list into a null-terminated string array, using the null handle for a
 * null list. They then wrap the returned owned handle. Ref yields a second wrapper over the handle
 * returned by the native ref call, and Unref releases a reference through this wrapper's handle.
 * Equality and hashing follow the handle.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class UserScript : GLib.BoxedRecord, IEquatable<UserScript>
    {
        public WebKit.Internal.UserScriptOwnedHandle Handle { get; }
        public UserScript(WebKit.Internal.UserScriptOwnedHandle handle) => Handle = handle;
        /// <summary>
        /// Either way the wrapper ends up holding an owned handle. An owned pointer is taken as is,
        /// while a borrowed pointer is first turned into an owned copy.
        /// </summary>
        private UserScript(IntPtr ptr, bool ownsHandle) : this(ownsHandle ? new WebKit.Internal.UserScriptOwnedHandle(ptr) : new WebKit.Internal.UserScriptUnownedHandle(ptr).OwnedCopy()) { }
        [Version("2.6")]
        public static UserScript New(string source, UserContentInjectedFrames injectedFrames, UserScriptInjectionTime injectionTime, string[]? allowList, string[]? blockList)
        {
            using var source_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(source);
            // Typed as the common base handle so that either branch can be passed. Only a null
            // list gives the null handle; an empty array still becomes an owned array that holds
            // just the terminator.
            GLib.Internal.Utf8StringArrayNullTerminatedHandle allowList_native = allowList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(allowList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            GLib.Internal.Utf8StringArrayNullTerminatedHandle blockList_native = blockList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(blockList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            // The public constructor takes the handle returned by the native New call, so the new
            // wrapper starts out owning it.
            return new UserScript(WebKit.Internal.UserScript.New(source_native, injectedFrames, injectionTime, allowList_native, blockList_native));
        }
        [Version("2.22")]
        public static UserScript NewForWorld(string source, UserContentInjectedFrames injectedFrames, UserScriptInjectionTime injectionTime, string worldName, string[]? allowList, string[]? blockList)
        {
            using var source_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(source);
            // The world name is marshalled like source. Both native strings are disposed when the
            // method returns.
            using var worldName_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(worldName);
            GLib.Internal.Utf8StringArrayNullTerminatedHandle allowList_native = allowList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(allowList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            GLib.Internal.Utf8StringArrayNullTerminatedHandle blockList_native = blockList is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(blockList) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
            return new UserScript(WebKit.Internal.UserScript.NewForWorld(source_native, injectedFrames, injectionTime, worldName_native, allowList_native, blockList_native));
        }
        public static new GObject.Type GetGType() => WebKit.Internal.UserScript.GetGType();
        [Version("2.6")]
        public UserScript Ref()
        {
            // Returns a new wrapper around the handle from the native ref call; this wrapper stays
            // as it was.
            return new UserScript(WebKit.Internal.UserScript.Ref(Handle));
        }
        [Version("2.6")]
        public void Unref()
        {
            // Passes this wrapper's own handle to the native unref call. The Handle property is
            // not replaced.
            WebKit.Internal.UserScript.Unref(Handle);
        }
        /// <summary>
        /// DangerousGetHandle returns the raw pointer without adding a reference, so the pointer is
        /// only good while Handle is alive.
        /// </summary>
        IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();
        public bool Equals(UserScript? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Two distinct wrappers count as equal when their handles compare equal. GetHashCode
            // uses the same handle, which keeps it consistent with this method.
            return Handle.Equals(other.Handle);
        }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj is UserScript d && Equals(d);
        }
        public override int GetHashCode() => Handle.GetHashCode();
    }
}
