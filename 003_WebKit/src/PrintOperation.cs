/*
 * Drives the printing of a web view from managed code. New creates a PrintOperation for a WebView.
 * Page setup, print settings and the web view are GObject properties, reached both through static
 * property definitions and through explicit methods that call native code directly. Output starts
 * either with Print or with RunDialog, which takes an optional parent window. The outcome arrives
 * through two signals: failed carries an error and finished carries no payload, and managed
 * handlers join them through the OnFailed and OnFinished events. PrintOperationClass is a handle
 * holder whose equality rests on its handle.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;
	
	
	#region  CustomReplaceStart: LibCore.nix::InternalStart
	#endregion  // CustomReplaceEnd: LibCore.nix::InternalStart
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class PrintOperation : GObject.Object, GObject.GTypeProvider {
		
		/// <summary>
		/// Creates the native operation from webView.Handle and wraps it with true as ownedRef, so
		/// this wrapper is built as owning the returned reference. A null webView throws
		/// NullReferenceException when Handle is read.
		/// </summary>
		public static PrintOperation New(WebKit.WebView webView) {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::StaticMethod.New.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::StaticMethod.New.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::StaticMethod.New
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::StaticMethod.New
			var result = new WebKit.PrintOperation (WebKit.Internal.PrintOperation.New(webView.Handle), true);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::StaticMethod.New.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::StaticMethod.New.after
			return result;
		}
		/// <summary>
		/// Adopts an existing pointer. Because the class is sealed, this protected internal
		/// constructor is in practice reachable only from inside the assembly.
		/// </summary>
		protected internal PrintOperation(System.IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) {}
		protected internal PrintOperation(bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) {}
		
		public static new GObject.Type GetGType() {
			#region  CustomReplaceStart: LibCore.native_impl::GetGType
			#endregion  // CustomReplaceEnd: LibCore.native_impl::GetGType
			return WebKit.Internal.PrintOperation.GetGType();
		}
		
		#region  CustomReplaceStart: LibCore.members
		#endregion  // CustomReplaceEnd: LibCore.members
		/// <summary>
		/// Reads and writes go through the static definition by the native name page-setup.
		/// GetPageSetup and SetPageSetup call native functions directly instead of going by name.
		/// </summary>
		public Gtk.PageSetup PageSetup { get => PageSetupPropertyDefinition.Get(this); set => PageSetupPropertyDefinition.Set(this, value); }
		/// <summary>
		/// One static definition is shared by all instances; the instance is supplied on each Get
		/// or Set call. It maps the native name page-setup to the managed name PageSetup.
		/// </summary>
		public static readonly GObject.Property<Gtk.PageSetup, PrintOperation> PageSetupPropertyDefinition = new GObject.Property<Gtk.PageSetup, PrintOperation>(
			"page-setup", 
			"PageSetup"
		);

		/// <summary>
		/// Follows the same pattern as PageSetup, keyed by the native name print-settings.
		/// </summary>
		public Gtk.PrintSettings PrintSettings { get => PrintSettingsPropertyDefinition.Get(this); set => PrintSettingsPropertyDefinition.Set(this, value); }
		public static readonly GObject.Property<Gtk.PrintSettings, PrintOperation> PrintSettingsPropertyDefinition = new GObject.Property<Gtk.PrintSettings, PrintOperation>(
			"print-settings", 
			"PrintSettings"
		);

		/// <summary>
		/// Get only: this wrapper declares no setter for web-view, so managed code reads the view
		/// that New was given but cannot replace it through this property.
		/// </summary>
		public WebKit.WebView WebView { get => WebViewPropertyDefinition.Get(this); }
		public static readonly GObject.Property<WebKit.WebView, PrintOperation> WebViewPropertyDefinition = new GObject.Property<WebKit.WebView, PrintOperation>(
			"web-view", 
			"WebView"
		);
		/// <summary>
		/// Wraps the returned pointer with false as the second argument, where New passes true, so
		/// the result is not built as owning the reference. A new wrapper is made on each call;
		/// nothing is cached.
		/// </summary>
		public Gtk.PageSetup GetPageSetup() {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.GetPageSetup.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.GetPageSetup.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.GetPageSetup
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.GetPageSetup
			var result = GObject.Internal.ObjectWrapper.WrapHandle<Gtk.PageSetup>(WebKit.Internal.PrintOperation.GetPageSetup(Handle), false);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.GetPageSetup.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.GetPageSetup.after
			return result;
		}
		/// <summary>
		/// Uses the same wrapping as GetPageSetup, with false as the flag and a fresh wrapper on
		/// each call.
		/// </summary>
		public Gtk.PrintSettings GetPrintSettings() {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.GetPrintSettings.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.GetPrintSettings.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.GetPrintSettings
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.GetPrintSettings
			var result = GObject.Internal.ObjectWrapper.WrapHandle<Gtk.PrintSettings>(WebKit.Internal.PrintOperation.GetPrintSettings(Handle), false);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.GetPrintSettings.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.GetPrintSettings.after
			return result;
		}
		/// <summary>
		/// Starts output without showing a dialog; only the handle is passed.
		/// </summary>
		public void Print() {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.Print.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.Print.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.Print
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.Print
			WebKit.Internal.PrintOperation.Print(Handle);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.Print.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.Print.after

		}
		/// <summary>
		/// A null parent is sent as IntPtr.Zero instead of being dereferenced, so the dialog can
		/// run without a parent window. The native response value is returned as a
		/// PrintOperationResponse without any mapping.
		/// </summary>
		public WebKit.PrintOperationResponse RunDialog(Gtk.Window parent) {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.RunDialog.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.RunDialog.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.RunDialog
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.RunDialog
			var result = WebKit.Internal.PrintOperation.RunDialog(Handle, parent is null ? IntPtr.Zero : parent.Handle);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.RunDialog.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.RunDialog.after
			return result;
		}
		/// <summary>
		/// pageSetup.Handle is read directly, so, unlike RunDialog, a null argument throws
		/// NullReferenceException instead of reaching native code.
		/// </summary>
		public void SetPageSetup(Gtk.PageSetup pageSetup) {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.SetPageSetup.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.SetPageSetup.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.SetPageSetup
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.SetPageSetup
			WebKit.Internal.PrintOperation.SetPageSetup(Handle, pageSetup.Handle);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.SetPageSetup.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.SetPageSetup.after

		}
		/// <summary>
		/// Reads printSettings.Handle the same way, so a null argument throws before the native
		/// call.
		/// </summary>
		public void SetPrintSettings(Gtk.PrintSettings printSettings) {
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.SetPrintSettings.before
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.SetPrintSettings.before
			#region  CustomReplaceStart: WebKit.PrintOperation.native_impl::Method.SetPrintSettings
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.native_impl::Method.SetPrintSettings
			WebKit.Internal.PrintOperation.SetPrintSettings(Handle, printSettings.Handle);
			#region  CustomReplaceStart: WebKit.PrintOperation.custom_impl::Method.SetPrintSettings.after
			#endregion  // CustomReplaceEnd: WebKit.PrintOperation.custom_impl::Method.SetPrintSettings.after

		}
		/// <summary>
		/// Adding or removing a handler goes through the single static FailedSignal for this
		/// instance; the event itself stores no delegates.
		/// </summary>
		public event GObject.SignalHandler<WebKit.PrintOperation, FailedSignalArgs>? OnFailed {
			add {
					FailedSignal.Connect (this, value);
				}

			remove {
					FailedSignal.Disconnect (this, value);
				}
		}

		/// <summary>
		/// Pairs the native signal name failed with the managed event name OnFailed; all instances
		/// share this field.
		/// </summary>
		public static readonly GObject.Signal<WebKit.PrintOperation, WebKit.PrintOperation.FailedSignalArgs> FailedSignal = new GObject.Signal<WebKit.PrintOperation, WebKit.PrintOperation.FailedSignalArgs>(
			"failed", 
			"OnFailed"
		);

		public sealed class FailedSignalArgs : GObject.SignalArgs {
			/// <summary>
			/// Reads the error from the second signal argument, Args[1], as a nullable value, so
			/// handlers must allow for a null error.
			/// </summary>
			public GLib.Error? Error { get { return Extract<GLib.Error?>(Args[1]); } }
		}
		/// <summary>
		/// Uses the handler type with one type argument and no args class, so handlers receive the
		/// sender and no payload.
		/// </summary>
		public event GObject.SignalHandler<WebKit.PrintOperation>? OnFinished {
			add {
					FinishedSignal.Connect (this, value);
				}

			remove {
					FinishedSignal.Disconnect (this, value);
				}
		}

		/// <summary>
		/// Shared definition linking the native finished signal to OnFinished.
		/// </summary>
		public static readonly GObject.Signal<WebKit.PrintOperation> FinishedSignal = new GObject.Signal<WebKit.PrintOperation>(
			"finished", 
			"OnFinished"
		);
		#region  CustomReplaceStart: WebKit.PrintOperation.members
		#endregion  // CustomReplaceEnd: WebKit.PrintOperation.members
		#region  CustomReplaceStart: LibCore.append::PropertiesCode
		#endregion  // CustomReplaceEnd: LibCore.append::PropertiesCode
		#region  CustomReplaceStart: LibCore.append::MethodCode
		#endregion  // CustomReplaceEnd: LibCore.append::MethodCode
		#region  CustomReplaceStart: LibCore.append::FieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::FieldCode
		#region  CustomReplaceStart: LibCore.append::ClassFieldCode
		#endregion  // CustomReplaceEnd: LibCore.append::ClassFieldCode
	}
	//Class wrapper
	[UnsupportedOSPlatformAttribute("Windows")]
	[UnsupportedOSPlatformAttribute("OSX")]
	public sealed class PrintOperationClass {
		
		public WebKit.Internal.PrintOperationClassOwnedHandle Handle { get; }
		
		public PrintOperationClass(WebKit.Internal.PrintOperationClassOwnedHandle handle) {
			Handle = handle;
		}
		/// <summary>
		/// Creates a fresh owned handle and chains to the handle-taking constructor.
		/// </summary>
		public PrintOperationClass() : this (WebKit.Internal.PrintOperationClassOwnedHandle.Create ()) {}

		/// <summary>
		/// Returns false for null and true for the same instance; otherwise it defers to the
		/// handles, so distinct wrappers may compare equal.
		/// </summary>
		public bool Equals(PrintOperationClass other)
		{
			if (other is null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			return obj is PrintOperationClass o && Equals(o);
		}

		/// <summary>
		/// Hashes the handle so that the result stays consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
	#region  CustomReplaceStart: WebKit.PrintOperation.append::PrintOperationClassCode
	#endregion  // CustomReplaceEnd: WebKit.PrintOperation.append::PrintOperationClassCode
}
