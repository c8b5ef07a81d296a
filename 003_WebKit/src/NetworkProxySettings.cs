/*
 * Wraps the native proxy-settings record as a GLib boxed record that always holds an owned handle.
 * New turns the default proxy URI and host list into native strings, builds the record and adopts
 * it; AddProxyForScheme then adds per-scheme entries to that same record. Equality and hashing
 * both go through Handle.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NetworkProxySettings : GLib.BoxedRecord, IEquatable<NetworkProxySettings> {
		public Internal.NetworkProxySettingsOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="NetworkProxySettings"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public NetworkProxySettings (Internal.NetworkProxySettingsOwnedHandle handle) => Handle = handle;

		/// <summary>
		/// With ownsHandle true the pointer is adopted as is; otherwise it is wrapped unowned and
		/// OwnedCopy turns it into an owned handle, so the public constructor always gets one.
		/// </summary>
		private NetworkProxySettings (nint ptr, bool ownsHandle) : this (ownsHandle ? new Internal.NetworkProxySettingsOwnedHandle (ptr) : new Internal.NetworkProxySettingsUnownedHandle (ptr).OwnedCopy ()) { }


		[Version ("2.16")]
		public static NetworkProxySettings New (string defaultProxyUri, string[] ignoreHosts)
		{
			using var defaultProxyUri_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (defaultProxyUri);
			// A null host list becomes the null handle rather than an empty array: ignoreHosts
			// null sends no list, while { "localhost" } sends a one-entry null-terminated array.
			GLib.Internal.Utf8StringArrayNullTerminatedHandle ignoreHosts_native = ignoreHosts is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create (ignoreHosts) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;

			return new NetworkProxySettings (Internal.NetworkProxySettings.New (defaultProxyUri_native, ignoreHosts_native));
		}

		public static new GObject.Type GetGType () => new GObject.Type (Internal.NetworkProxySettings.GetGType ());

		[Version ("2.16")]
		public void AddProxyForScheme (string scheme, string proxyUri)
		{
			// Both strings are non-nullable handles, unlike defaultProxyUri in New, and each is
			// released when the method returns.
			using var scheme_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (scheme);
			using var proxyUri_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (proxyUri);

			Internal.NetworkProxySettings.AddProxyForScheme (Handle, scheme_native, proxyUri_native);
		}

		[Version ("2.16")]
		public NetworkProxySettings Copy ()
		{
			return new NetworkProxySettings (Internal.NetworkProxySettings.Copy (Handle));
		}

		[Version ("2.16")]
		public void Free ()
		{
			Internal.NetworkProxySettings.Free (Handle);
		}
		/// <summary>
		/// DangerousGetHandle adds no reference, so this raw pointer stays valid only while this
		/// wrapper's handle does.
		/// </summary>
		nint GLib.BoxedRecord.GetHandle () => Handle.DangerousGetHandle ();
		public bool Equals (NetworkProxySettings? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// The same reference is equal at once; otherwise only another NetworkProxySettings is
			// compared, through Handle.Equals.
			if (!ReferenceEquals (this, obj)) return obj is NetworkProxySettings o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
