using System;

namespace Gtk;

/// <summary>
/// Reads XML descriptions of a user interface and instantiates
/// the described objects.
///
/// The XML can be loaded from files, resources or strings. Objects
/// defined in the description can be looked up by their identifier.
/// </summary>

[GObject.HandleAttribute<Gtk.Internal.BuilderHandle>]
public class Builder : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	protected internal Builder(Gtk.Internal.BuilderHandle handle) : base(handle)
	{
	}

	/// <summary>
	/// Base constructor to support object creation using 'ConstructArguments' with builder pattern. E.g. 'Foo.NewWithProperties(new ConstructArgument[] {...})'
	/// </summary>
	[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public Builder(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments)) {}

	/// <summary>
	/// This constructor is a workaround to keep legacy APIs alive. Do not use it.
	/// </summary>
	[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Builder(GObject.CreationData data) : base(data) {}

	public static Builder NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// The native constructor returns a reference the caller owns, so the result goes through
		// CreateInstance, which swaps that reference for the wrapper's toggle reference.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(Builder.GetGType().GetValue(), constructArguments));
	}

	/// <param name="ptr">A native, unmanaged pointer to a Gtk.Builder instance</param>
	/// <param name="ownsHandle">True if Gir.Core owns the reference already, false to let Gir.Core increment the reference count.</param>
	public static Builder NewFromPointer(nint ptr, bool ownsHandle)
	{
		// With ownsHandle false the wrapper adds its own reference, so the caller keeps and must
		// still release the one it holds. With true the wrapper takes over the caller's reference.
		return GObject.Internal.InstanceWrapper.WrapHandle<Builder>(ptr, ownsHandle);
	}

	public static Builder New()
	{
		// Creates an empty builder. The reference it returns is handed to CreateInstance in the
		// same way.
		return CreateInstance(Gtk.Internal.Builder.New());
	}

	/// <summary>
	/// Parses a file containing a UI definition and
	/// builds a new Gtk.Builder instance from it.
	/// </summary>
	/// <param name="filename">Name of the UI file</param>
	public static Builder NewFromFile(string filename)
	{
		// File names are passed in the platform's file-name encoding, not UTF-8. The native copy
		// of the name lives only until this method returns.
		using var filenameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(filename);
		var retVal = Gtk.Internal.Builder.NewFromFile(filenameOwnedHandle);
		return CreateInstance(retVal);
	}

	/// <summary>
	/// Parses a resource file containing a UI definition,
	/// building a new Gtk.Builder instance.
	/// </summary>
	/// <param name="resourcePath">The path of the resource</param>
	public static Builder NewFromResource(string resourcePath)
	{
		using var resourcePathOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(resourcePath);
		var retVal = Gtk.Internal.Builder.NewFromResource(resourcePathOwnedHandle);
		return CreateInstance(retVal);
	}

	/// <summary>
	/// Parses a string containing a UI definition,
	/// building a new Gtk.Builder instance.
	/// </summary>
	/// <param name="string">A user interface (XML) definition</param>
	/// <param name="length">The length of @string (may be -1 if @string is nul-terminated)</param>
	public static Builder NewFromString(string @string, nint length)
	{
		using var stringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(@string);
		// The length counts bytes of the UTF-8 text, not C# characters. For example, "€" is one
		// char but three bytes, so passing string.Length for non-ASCII text cuts the buffer short.
		// Pass -1 to let the native side read up to the terminator.
		var retVal = Gtk.Internal.Builder.NewFromString(stringOwnedHandle, length);
		return CreateInstance(retVal);
	}

	/// <summary>
	/// The toggle reference has to be added before the creation reference is dropped. In the other
	/// order the count could reach zero and free the object before it is wrapped.
	/// </summary>
	private static Builder CreateInstance(nint ptr)
	{
		var result = new Builder(new Gtk.Internal.BuilderHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		// The native constructor handed over one reference and AddToggleRef added another.
		// Dropping the first leaves exactly one reference, the one owned by the toggle.
		GObject.Internal.Object.Unref(ptr);
		return result;
	}

	/// <summary>
	/// This follows CreateInstance, but the reference swap waits in Setup, which runs once the base
	/// constructor has wrapped the handle.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gtk.Internal.BuilderHandle(GObject.Internal.Object.NewWithProperties(Builder.GetGType().GetValue(), arguments));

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

	public static new GObject.Type GetGType() => Gtk.Internal.Builder.GetGType();

	/// <summary>
	/// This factory wraps pointers the runtime meets elsewhere. It drops no reference, unlike
	/// CreateInstance, and it ignores the second argument.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool _)
	{
		var result = new Builder(new Gtk.Internal.BuilderHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		return result;
	}

	/// <summary>
	/// Parses a file containing a UI definition and
	/// merges it with the current contents of @builder.
	/// </summary>
	/// <param name="filename">The name of the file to parse</param>
	public bool AddFromFile(string filename)
	{
		using var filenameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(filename);
		// The error handle becomes valid only when the native call set an error. In that case the
		// exception replaces the return value, so a caller sees a result only on success.
		var retVal = Gtk.Internal.Builder.AddFromFile(Handle.DangerousGetHandle(), filenameOwnedHandle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Parses a resource file containing a UI definition
	/// and merges it with the current contents of @builder.
	/// </summary>
	/// <param name="resourcePath">The path of the resource</param>
	public bool AddFromResource(string resourcePath)
	{
		using var resourcePathOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(resourcePath);
		var retVal = Gtk.Internal.Builder.AddFromResource(Handle.DangerousGetHandle(), resourcePathOwnedHandle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Parses a string containing a UI definition and
	/// merges it with the current contents of @builder.
	/// </summary>
	/// <param name="buffer">The string to parse</param>
	/// <param name="length">The length of @buffer (may be -1 if @buffer is nul-terminated)</param>
	public bool AddFromString(string buffer, nint length)
	{
		using var bufferOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(buffer);
		// The same -1 and byte-count rule as in NewFromString applies to length.
		var retVal = Gtk.Internal.Builder.AddFromString(Handle.DangerousGetHandle(), bufferOwnedHandle, length, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Parses a file containing a UI definition,
	/// building only the requested objects and merges
	/// them with the current contents of @builder.
	/// </summary>
	/// <param name="filename">The name of the file to parse</param>
	/// <param name="objectIds">Nul-terminated array of objects to build</param>
	public bool AddObjectsFromFile(string filename, string[] objectIds)
	{
		using var filenameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(filename);
		// The managed array gets a null terminator when it is converted, so callers pass only the
		// ids, with no trailing null.
		var objectIdsOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(objectIds);
		var retVal = Gtk.Internal.Builder.AddObjectsFromFile(Handle.DangerousGetHandle(), filenameOwnedHandle, objectIdsOwnedHandle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Parses a resource file containing a UI definition,
	/// building only the requested objects and merges
	/// them with the current contents of @builder.
	/// </summary>
	/// <param name="resourcePath">The path of the resource</param>
	/// <param name="objectIds">Nul-terminated array of objects to build</param>
	public bool AddObjectsFromResource(string resourcePath, string[] objectIds)
	{
		using var resourcePathOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(resourcePath);
		var objectIdsOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(objectIds);
		var retVal = Gtk.Internal.Builder.AddObjectsFromResource(Handle.DangerousGetHandle(), resourcePathOwnedHandle, objectIdsOwnedHandle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Parses a string containing a UI definition,
	/// building only the requested objects, and merges them with
	/// the current contents of @builder.
	/// </summary>
	/// <param name="buffer">The string to parse</param>
	/// <param name="length">The length of @buffer (may be -1 if @buffer is nul-terminated)</param>
	/// <param name="objectIds">Nul-terminated array of objects to build</param>
	public bool AddObjectsFromString(string buffer, nint length, string[] objectIds)
	{
		using var bufferOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(buffer);
		var objectIdsOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(objectIds);
		var retVal = Gtk.Internal.Builder.AddObjectsFromString(Handle.DangerousGetHandle(), bufferOwnedHandle, length, objectIdsOwnedHandle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Creates a closure to invoke the function called @function_name.
	/// </summary>
	/// <param name="functionName">name of the function to look up</param>
	/// <param name="flags">closure creation flags</param>
	/// <param name="object">an object to use as inline object, if the function needs one; may be null</param>
	public GObject.Closure? CreateClosure(string functionName, Gtk.BuilderClosureFlags flags, GObject.Object? @object)
	{
		using var functionNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(functionName);
		// A null object is passed as a null pointer, which means there is no inline object.
		var retVal = Gtk.Internal.Builder.CreateClosure(Handle.DangerousGetHandle(), functionNameOwnedHandle, flags, @object?.Handle.DangerousGetHandle() ?? IntPtr.Zero, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		// An invalid closure handle is returned as null rather than as a wrapper around nothing.
		return retVal.IsInvalid ? null : new GObject.Closure(retVal.OwnedCopy());
	}

	/// <summary>
	/// Add the @object to the builder object pool so it can be
	/// referenced just like any other object built by builder.
	/// </summary>
	/// <param name="name">the name of the object exposed to the builder</param>
	/// <param name="object">the object to expose</param>
	public void ExposeObject(string name, GObject.Object @object)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		// The object must not be null, because its handle is read here and a null reference throws
		// before the native call.
		Gtk.Internal.Builder.ExposeObject(Handle.DangerousGetHandle(), nameOwnedHandle, @object.Handle.DangerousGetHandle());
	}

	/// <summary>
	/// Main private entry point for building composite
	/// components from template XML.
	/// </summary>
	/// <param name="object">the object that is being extended</param>
	/// <param name="templateType">the type that the template is for</param>
	/// <param name="buffer">the string to parse</param>
	/// <param name="length">the length of @buffer (may be -1 if @buffer is nul-terminated)</param>
	public bool ExtendWithTemplate(GObject.Object @object, GObject.Type templateType, string buffer, nint length)
	{
		using var bufferOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(buffer);
		// Errors are reported as in the Add methods: a set error becomes a GException and the
		// return value is never seen.
		var retVal = Gtk.Internal.Builder.ExtendWithTemplate(Handle.DangerousGetHandle(), @object.Handle.DangerousGetHandle(), templateType, bufferOwnedHandle, length, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Gets the current object set via SetCurrentObject.
	/// </summary>
	public GObject.Object? GetCurrentObject()
	{
		var retVal = Gtk.Internal.Builder.GetCurrentObject(Handle.DangerousGetHandle());
		// The builder keeps its own reference. Passing false makes the wrapper add one, so the
		// object survives even if the builder releases it. A null pointer becomes null.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(retVal, false);
	}

	/// <summary>
	/// Gets the object named @name.
	///
	/// Note that this function does not increment the reference
	/// count of the returned object.
	/// </summary>
	/// <param name="name">name of object to get</param>
	public GObject.Object? GetObject(string name)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var retVal = Gtk.Internal.Builder.GetObject(Handle.DangerousGetHandle(), nameOwnedHandle);
		// Returns null when no object has this name. Because the native lookup does not add a
		// reference, the wrapper is created with false so it takes its own.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(retVal, false);
	}

	/// <summary>
	/// Gets the scope in use that was set via SetScope.
	/// </summary>
	public Gtk.BuilderScope GetScope()
	{
		var retVal = Gtk.Internal.Builder.GetScope(Handle.DangerousGetHandle());
		// The scope's concrete class is not known here, so it is wrapped as the helper type and
		// returned through the interface.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.BuilderScopeHelper>(retVal, false);
	}

	/// <summary>
	/// Gets the translation domain of @builder.
	/// </summary>
	public string GetTranslationDomain()
	{
		return Gtk.Internal.Builder.GetTranslationDomain(Handle.DangerousGetHandle()).ConvertToString();
	}

	/// <summary>
	/// Looks up a type by name.
	/// </summary>
	/// <param name="typeName">type name to lookup</param>
	public GObject.Type GetTypeFromName(string typeName)
	{
		using var typeNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(typeName);
		var retVal = Gtk.Internal.Builder.GetTypeFromName(Handle.DangerousGetHandle(), typeNameOwnedHandle);
		return retVal;
	}

	/// <summary>
	/// Sets the current object to be used when constructing
	/// an object.
	/// </summary>
	/// <param name="currentObject">the new current object</param>
	public void SetCurrentObject(GObject.Object? currentObject)
	{
		// Passing null clears the current object.
		Gtk.Internal.Builder.SetCurrentObject(Handle.DangerousGetHandle(), currentObject?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
	}

	/// <summary>
	/// Sets the scope the builder should operate in.
	/// </summary>
	/// <param name="scope">the scope to use, or null</param>
	public void SetScope(Gtk.BuilderScope? scope)
	{
		// BuilderScope is an interface, so the cast to GObject.Object is needed to reach its
		// handle. A null scope is passed as a null pointer.
		Gtk.Internal.Builder.SetScope(Handle.DangerousGetHandle(), ((GObject.Object?)scope)?.Handle.DangerousGetHandle() ?? IntPtr.Zero);
	}

	/// <summary>
	/// Sets the translation domain of @builder.
	/// </summary>
	/// <param name="domain">the translation domain or null</param>
	public void SetTranslationDomain(string? domain)
	{
		// A null domain is marshalled as a null pointer, not as an empty string.
		using var domainOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(domain);
		Gtk.Internal.Builder.SetTranslationDomain(Handle.DangerousGetHandle(), domainOwnedHandle);
	}

	/// <summary>
	/// Converts a string to a value for the given property.
	/// </summary>
	/// <param name="pspec">The param spec for the property</param>
	/// <param name="string">The string representation of the value</param>
	/// <param name="value">The value to store the result in</param>
	public bool ValueFromString(GObject.ParamSpec pspec, string @string, out GObject.Value value)
	{
		using var stringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(@string);
		// The value is allocated before the call because the native function writes the result
		// into it.
		value = new GObject.Value();
		var retVal = Gtk.Internal.Builder.ValueFromString(Handle.DangerousGetHandle(), pspec.Handle, stringOwnedHandle, value.Handle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// Converts a string to a value of the given type.
	/// </summary>
	/// <param name="type">type of value</param>
	/// <param name="string">String representation of value</param>
	/// <param name="value">Return location for the value</param>
	public bool ValueFromStringType(GObject.Type type, string @string, out GObject.Value value)
	{
		using var stringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(@string);
		value = new GObject.Value();
		// As with ValueFromString, a conversion error surfaces as GException, not as a false
		// return.
		var retVal = Gtk.Internal.Builder.ValueFromStringType(Handle.DangerousGetHandle(), type, stringOwnedHandle, value.Handle, out var _error);
		if (!_error.IsInvalid)
		{
			throw new GLib.GException(_error);
		}
		return retVal;
	}

	/// <summary>
	/// These properties read and write the GObject properties by their native names
	/// ("current-object", "scope", "translation-domain") rather than calling the methods above.
	/// </summary>
	public GObject.Object? CurrentObject
	{
		 get => CurrentObjectPropertyDefinition.Get(this);
		 set => CurrentObjectPropertyDefinition.Set(this, value);
	}
	public static readonly GObject.Property<GObject.Object?,Builder> CurrentObjectPropertyDefinition = new GObject.Property<GObject.Object?,Builder>("current-object", "CurrentObject");
	public Gtk.BuilderScope Scope
	{
		 get => ScopePropertyDefinition.Get(this);
		 set => ScopePropertyDefinition.Set(this, value);
	}
	public static readonly GObject.Property<Gtk.BuilderScope?,Builder> ScopePropertyDefinition = new GObject.Property<Gtk.BuilderScope?,Builder>("scope", "Scope");
	public string? TranslationDomain
	{
		 get => TranslationDomainPropertyDefinition.Get(this);
		 set => TranslationDomainPropertyDefinition.Set(this, value);
	}
	public static readonly GObject.Property<string?,Builder> TranslationDomainPropertyDefinition = new GObject.Property<string?,Builder>("translation-domain", "TranslationDomain");
}
