/*
 * Wraps a WebKit network session as a GObject. Sessions come from New with data and cache
 * directories, from NewEphemeral, or from GetDefault; the first two adopt the native reference and
 * GetDefault does not. Instance methods pass Handle plus converted strings or handles to native
 * calls, and returned objects are wrapped owned or unowned per call. The download-started signal
 * and is-ephemeral property are bound by name through static definitions that the event and
 * property use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class NetworkSession : GObject.Object, GObject.GTypeProvider {
		/// <summary>
		/// ownedRef tells the base class whether the native reference passed in is taken over by
		/// this wrapper.
		/// </summary>
		protected internal NetworkSession (IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal NetworkSession (bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) { }

		[Version ("2.40")]
		public static NetworkSession New (string dataDirectory, string cacheDirectory)
		{
			// Both directories are nullable handles, so a null argument reaches the native call as
			// a null string; each is released when New returns.
			using var dataDirectory_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (dataDirectory);
			using var cacheDirectory_native = GLib.Internal.NullableUtf8StringOwnedHandle.Create (cacheDirectory);

			// true: the wrapper adopts the reference the native constructor returns.
			return new NetworkSession (Internal.NetworkSession.New (dataDirectory_native, cacheDirectory_native), true);
		}

		[Version ("2.40")]
		public static NetworkSession NewEphemeral ()
		{
			return new NetworkSession (Internal.NetworkSession.NewEphemeral (), true);
		}

		public static new GObject.Type GetGType () => new GObject.Type (Internal.NetworkSession.GetGType ());

		[Version ("2.40")]
		public static NetworkSession? GetDefault ()
		{
			var raw_ret = Internal.NetworkSession.GetDefault ();
			// The default session is wrapped with ownedRef false, so the native reference is not
			// taken over. WrapHandle throws on a null pointer, so the result is never null.
			return GObject.Internal.ObjectWrapper.WrapHandle<NetworkSession> (raw_ret, false);
		}

		/// <summary>
		/// Static, so no session instance is involved; only settings.Handle is passed to the native
		/// call.
		/// </summary>
		[Version ("2.40")]
		public static void SetMemoryPressureSettings (MemoryPressureSettings settings)
		{
			Internal.NetworkSession.SetMemoryPressureSettings (settings.Handle);
		}

		[Version ("2.40")]
		public void AllowTlsCertificateForHost (Gio.TlsCertificate certificate, string host)
		{
			using var host_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (host);

			Internal.NetworkSession.AllowTlsCertificateForHost (Handle, certificate.Handle, host_native);
		}
		[Version ("2.40")]
		public Download DownloadUri (string uri)
		{
			using var uri_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (uri);

			// The download is wrapped as owned.
			return GObject.Internal.ObjectWrapper.WrapHandle<Download> (Internal.NetworkSession.DownloadUri (Handle, uri_native), true);
		}
		[Version ("2.40")]
		public CookieManager GetCookieManager ()
		{
			// Wrapped with ownedRef false, so no reference to the cookie manager is taken over;
			// GetWebsiteDataManager does the same.
			return GObject.Internal.ObjectWrapper.WrapHandle<CookieManager> (Internal.NetworkSession.GetCookieManager (Handle), false);
		}

		public event GObject.SignalHandler<NetworkSession, NetworkSession.DownloadStartedSignalArgs> OnDownloadStarted {
			add => DownloadStartedSignal.Connect (this, value, false);
			remove=> DownloadStartedSignal.Disconnect (this, value);
		}
		public sealed class DownloadStartedSignalArgs : GObject.SignalArgs {
			/// <summary>
			/// Args[1] is the first signal parameter, since Args[0] holds the emitting session.
			/// </summary>
			public Download Download => Extract<Download> (Args[1]);
		}

		[Version ("2.40")]
		public bool GetItpEnabled ()
		{
			return Internal.NetworkSession.GetItpEnabled (Handle);
		}
		[Version ("2.40")]
		public GLib.List GetItpSummaryFinish (Gio.AsyncResult result)
		{
			// The error comes back as a handle; a valid one means failure and is thrown as
			// GException before any list is wrapped.
			var result_ = Internal.NetworkSession.GetItpSummaryFinish (Handle, result.Handle, out var error);
			if (!error.IsInvalid) throw new GLib.GException (error);

			return new GLib.List (result_);
		}
		[Version ("2.40")]
		public bool GetPersistentCredentialStorageEnabled ()
		{
			return Internal.NetworkSession.GetPersistentCredentialStorageEnabled (Handle);
		}
		[Version ("2.40")]
		public TLSErrorsPolicy GetTlsErrorsPolicy ()
		{
			return Internal.NetworkSession.GetTlsErrorsPolicy (Handle);
		}
		[Version ("2.40")]
		public WebsiteDataManager GetWebsiteDataManager ()
		{
			return GObject.Internal.ObjectWrapper.WrapHandle<WebsiteDataManager> (Internal.NetworkSession.GetWebsiteDataManager (Handle), false);
		}
		[Version ("2.40")]
		public bool GetIsEphemeral ()
		{
			// Reads the flag through the native getter, while the IsEphemeral property reads it
			// through IsEphemeralPropertyDefinition.
			return Internal.NetworkSession.IsEphemeral (Handle);
		}
		[Version ("2.40")]
		public void PrefetchDns (string hostname)
		{
			using var hostname_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (hostname);

			Internal.NetworkSession.PrefetchDns (Handle, hostname_native);
		}
		[Version ("2.40")]
		public void SetItpEnabled (bool enabled)
		{
			Internal.NetworkSession.SetItpEnabled (Handle, enabled);
		}
		[Version ("2.40")]
		public void SetPersistentCredentialStorageEnabled (bool enabled)
		{
			Internal.NetworkSession.SetPersistentCredentialStorageEnabled (Handle, enabled);
		}
		[Version ("2.40")]
		public void SetProxySettings (NetworkProxyMode proxyMode, NetworkProxySettings? proxySettings)
		{
			Internal.NetworkProxySettingsHandle? proxySettings_unwrapped;
			// A null proxySettings becomes the null handle, so the native call gets proxyMode with
			// no settings object.
			if (proxySettings is not null) {
				proxySettings_unwrapped = proxySettings.Handle;
			} else {
				proxySettings_unwrapped = Internal.NetworkProxySettingsUnownedHandle.NullHandle;
			}
			Internal.NetworkSession.SetProxySettings (Handle, proxyMode, proxySettings_unwrapped);
		}

		[Version ("2.40")]
		public void SetTlsErrorsPolicy (TLSErrorsPolicy policy)
		{
			Internal.NetworkSession.SetTlsErrorsPolicy (Handle, policy);
		}


		/// <summary>
		/// Binds the native "download-started" signal to OnDownloadStarted; the event's add and
		/// remove go through this instance.
		/// </summary>
		public static readonly GObject.Signal<NetworkSession, NetworkSession.DownloadStartedSignalArgs> DownloadStartedSignal = new GObject.Signal<NetworkSession, NetworkSession.DownloadStartedSignalArgs> ("download-started", "OnDownloadStarted");
		public bool IsEphemeral { get => IsEphemeralPropertyDefinition.Get (this); }
		public static readonly GObject.Property<bool, NetworkSession> IsEphemeralPropertyDefinition = new ("is-ephemeral", "IsEphemeral");
	}
}
