/*
 * Wraps a native store of content filters kept under a storage path. Each operation runs in two
 * halves: FetchIdentifiers, Load, Remove and Save start the native asynchronous call with a
 * wrapped callback, and when the callback fires the caller passes its AsyncResult to the matching
 * Finish method on the same store. The Finish methods that can fail read a GLib error through an
 * out handle and throw GException when one is set, so a failed operation never yields a result.
 */
namespace WebKit {

	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class UserContentFilterStore : GObject.Object, GObject.GTypeProvider {

		[VersionAttribute("2.24")]
		public static WebKit.UserContentFilterStore New(string storagePath) {
			// The native path string is disposed when New returns; true makes the wrapper own the
			// returned reference.
			using var storagePath_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (storagePath);
			return new WebKit.UserContentFilterStore(WebKit.Internal.UserContentFilterStore.New(storagePath_native), true);
		}

		protected internal UserContentFilterStore (nint ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal UserContentFilterStore (bool owned, params GObject.ConstructArgument [] constructArguments) : base (owned, constructArguments) { }
		public static GObject.Type GetGType ()
		{
			return WebKit.Internal.UserContentFilterStore.GetGType ();
		}

		/// <summary>
		/// Lists the identifiers of the stored filters; callback runs when the list is ready and
		/// FetchIdentifiersFinish reads it.
		/// </summary>
		[VersionAttribute("2.24")]
		public void FetchIdentifiers(Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback) {
			// The wrapper turns the managed callback into a native one; user data is IntPtr.Zero,
			// and a null cancellable goes over as IntPtr.Zero.
			var callback_wrapper = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
			WebKit.Internal.UserContentFilterStore.FetchIdentifiers(Handle, cancellable?.Handle ?? IntPtr.Zero, callback_wrapper.NativeCallback, IntPtr.Zero);
		}

		/// <summary>
		/// Loads the filter stored under identifier; LoadFinish reads it in the callback.
		/// </summary>
		[VersionAttribute("2.24")]
		public void Load(string identifier, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback) {
			// The identifier string is disposed on return, once the native call that starts the
			// load has been made.
			using var identifier_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (identifier);
			var callback_wrapper = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
			WebKit.Internal.UserContentFilterStore.Load(Handle, identifier_native, cancellable?.Handle ?? IntPtr.Zero, callback_wrapper.NativeCallback, IntPtr.Zero);
		}

		/// <summary>
		/// Removes the filter stored under identifier; RemoveFinish reads the outcome.
		/// </summary>
		[VersionAttribute("2.24")]
		public void Remove(string identifier, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback) {
			using var identifier_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (identifier);
			var callback_wrapper = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
			WebKit.Internal.UserContentFilterStore.Remove(Handle, identifier_native, cancellable?.Handle ?? IntPtr.Zero, callback_wrapper.NativeCallback, IntPtr.Zero);
		}

		/// <summary>
		/// Compiles the JSON rules in source and stores them under identifier; SaveFinish gives
		/// the filter, or the error for rules that don't compile.
		/// </summary>
		[VersionAttribute("2.24")]
		public void Save(string identifier, GLib.Bytes source, Gio.Cancellable? cancellable, Gio.AsyncReadyCallback callback) {
			using var identifier_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (identifier);
			var callback_wrapper = new Gio.Internal.AsyncReadyCallbackAsyncHandler(callback);
			// source goes over as the raw pointer that DangerousGetHandle returns.
			WebKit.Internal.UserContentFilterStore.Save(Handle, identifier_native, source.Handle.DangerousGetHandle(), cancellable?.Handle ?? IntPtr.Zero, callback_wrapper.NativeCallback, IntPtr.Zero);
		}

		[VersionAttribute("2.24")]
		public string[] FetchIdentifiersFinish(Gio.AsyncResult result) {
			// A null identifier array from native code throws a plain Exception with the message
			// shown.
			return WebKit.Internal.UserContentFilterStore.FetchIdentifiersFinish(Handle, result.Handle).ConvertToStringArray () ?? throw new System.Exception ("Unexpected null value");
		}

		[VersionAttribute("2.24")]
		public string GetPath() {
			return WebKit.Internal.UserContentFilterStore.GetPath(Handle).ConvertToString();
		}

		[VersionAttribute("2.24")]
		public WebKit.UserContentFilter LoadFinish(Gio.AsyncResult result) {
			// outError stays invalid on success; a valid handle means the native call failed, and
			// its error becomes a GException before result_ is wrapped.
			GLib.Internal.ErrorOwnedHandle outError;
			var result_ = WebKit.Internal.UserContentFilterStore.LoadFinish(Handle, result.Handle, out outError);
			if (!outError.IsInvalid) {
				throw new GLib.GException (outError);
			}
			return new WebKit.UserContentFilter(result_);
		}

		[VersionAttribute("2.24")]
		public bool RemoveFinish(Gio.AsyncResult result) {
			GLib.Internal.ErrorOwnedHandle outError;
			// Returns the native bool only when no error was set.
			var result_ = WebKit.Internal.UserContentFilterStore.RemoveFinish(Handle, result.Handle, out outError);
			if (!outError.IsInvalid) {
				throw new GLib.GException (outError);
			}
			return result_;
		}

		[VersionAttribute("2.24")]
		public WebKit.UserContentFilter SaveFinish(Gio.AsyncResult result) {
			GLib.Internal.ErrorOwnedHandle outError;
			// On success result_ is an owned filter handle, taken by the public constructor as the
			// new filter's Handle.
			var result_ = WebKit.Internal.UserContentFilterStore.SaveFinish(Handle, result.Handle, out outError);
			if (!outError.IsInvalid) {
				throw new GLib.GException (outError);
			}
			return new WebKit.UserContentFilter(result_);
		}

		[VersionAttribute("2.24")]
		public WebKit.UserContentFilter SaveFromFileFinish(Gio.AsyncResult result) {
			GLib.Internal.ErrorOwnedHandle outError;
			// Same error handling as SaveFinish, for the result of a save made from a file.
			var result_ = WebKit.Internal.UserContentFilterStore.SaveFromFileFinish(Handle, result.Handle, out outError);
			if (!outError.IsInvalid) {
				throw new GLib.GException (outError);
			}
			return new WebKit.UserContentFilter(result_);
		}

		/// <summary>
		/// Path reads the GObject path property, while GetPath calls the native getter.
		/// </summary>
		public static readonly GObject.Property<string, WebKit.UserContentFilterStore> PathPropertyDefinition = new GObject.Property<string, WebKit.UserContentFilterStore> ("path", "Path");
		public string Path {
			get {
				return PathPropertyDefinition.Get (this);
			}
		}

	}
}
