using System;

namespace Gtk;

/// <summary>
/// A scope implementation that resolves the callback functions
/// referenced from UI definitions by looking up their symbols
/// in the loaded native libraries.
/// </summary>

[GObject.HandleAttribute<Gtk.Internal.BuilderCScopeHandle>]
public class BuilderCScope : GObject.Object, Gtk.BuilderScope, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, GObject.InstanceFactory
{
	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	protected internal BuilderCScope(Gtk.Internal.BuilderCScopeHandle handle) : base(handle)
	{
	}

	/// <summary>
	/// Base constructor to support object creation using 'ConstructArguments' with builder pattern. E.g. 'Foo.NewWithProperties(new ConstructArgument[] {...})'
	/// </summary>
	[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public BuilderCScope(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments)) {}

	/// <summary>
	/// This constructor is a workaround to keep legacy APIs alive. Do not use it.
	/// </summary>
	[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected BuilderCScope(GObject.CreationData data) : base(data) {}

	public static BuilderCScope NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// The native constructor returns an owned reference, which CreateInstance swaps for the
		// toggle reference.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(BuilderCScope.GetGType().GetValue(), constructArguments));
	}

	/// <param name="ptr">A native, unmanaged pointer to a Gtk.BuilderCScope instance</param>
	/// <param name="ownsHandle">True if Gir.Core owns the reference already, false to let Gir.Core increment the reference count.</param>
	public static BuilderCScope NewFromPointer(nint ptr, bool ownsHandle)
	{
		// ownsHandle false makes the wrapper add its own reference, and true takes over the
		// caller's.
		return GObject.Internal.InstanceWrapper.WrapHandle<BuilderCScope>(ptr, ownsHandle);
	}

	/// <summary>
	/// Creates a new, empty `GtkBuilderCScope`.
	/// </summary>
	public static Gtk.BuilderCScope New()
	{
		// The scope starts empty and resolves symbols from the loaded native libraries.
		var retVal = Gtk.Internal.BuilderCScope.New();
		return CreateInstance(retVal);
	}

	/// <summary>
	/// AddToggleRef must come before Unref. Otherwise the creation reference could be the last one
	/// and the object would be freed while it is being wrapped.
	/// </summary>
	private static BuilderCScope CreateInstance(nint ptr)
	{
		var result = new BuilderCScope(new Gtk.Internal.BuilderCScopeHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		GObject.Internal.Object.Unref(ptr);
		return result;
	}

	/// <summary>
	/// The same reference swap as CreateInstance, deferred to Setup so it runs after the base
	/// constructor has wrapped the handle.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gtk.Internal.BuilderCScopeHandle(GObject.Internal.Object.NewWithProperties(BuilderCScope.GetGType().GetValue(), arguments));

		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
			}
		};
	}

	public static new GObject.Type GetGType() => Gtk.Internal.BuilderCScope.GetGType();

	/// <summary>
	/// Wraps pointers met elsewhere. It drops no reference and ignores the ownership flag.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool _)
	{
		var result = new BuilderCScope(new Gtk.Internal.BuilderCScopeHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		return result;
	}

	/// <summary>
	/// Adds the @callback_symbol to the scope of @builder under the
	/// given @callback_name.
	/// </summary>
	/// <param name="callbackName">The name of the callback, as expected in the XML</param>
	/// <param name="callbackSymbol">The callback pointer</param>
	public void AddCallbackSymbol(string callbackName, GObject.Callback callbackSymbol)
	{
		using var callbackNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(callbackName);
		// Signal closures made from the symbol can outlive the scope, so the handler lives for the
		// rest of the process.
		var callbackSymbolHandler = new GObject.Internal.CallbackForeverHandler(callbackSymbol);
		Gtk.Internal.BuilderCScope.AddCallbackSymbol(Handle.DangerousGetHandle(), callbackNameOwnedHandle, callbackSymbolHandler.NativeCallback);
	}
}
