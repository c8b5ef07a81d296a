using System;

namespace Gtk;

/// <summary>
/// A list item factory that creates the widgets for list items
/// from a UI template, given either as bytes or as a resource.
/// </summary>

[GObject.HandleAttribute<Gtk.Internal.BuilderListItemFactoryHandle>]
public class BuilderListItemFactory : Gtk.ListItemFactory, GObject.GTypeProvider, GObject.InstanceFactory
{
	/// <summary>
	/// Constructor used when creating managed representations of unmanaged objects. Called by the runtime.
	/// </summary>
	protected internal BuilderListItemFactory(Gtk.Internal.BuilderListItemFactoryHandle handle) : base(handle)
	{
	}

	/// <summary>
	/// Base constructor to support object creation using 'ConstructArguments' with builder pattern. E.g. 'Foo.NewWithProperties(new ConstructArgument[] {...})'
	/// </summary>
	[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public BuilderListItemFactory(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments)) {}

	/// <summary>
	/// This constructor is a workaround to keep legacy APIs alive. Do not use it.
	/// </summary>
	[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected BuilderListItemFactory(GObject.CreationData data) : base(data) {}

	public static BuilderListItemFactory NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// The owned reference from the native constructor is swapped for the toggle reference in
		// CreateInstance.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(BuilderListItemFactory.GetGType().GetValue(), constructArguments));
	}

	/// <param name="ptr">A native, unmanaged pointer to a Gtk.BuilderListItemFactory instance</param>
	/// <param name="ownsHandle">True if Gir.Core owns the reference already, false to let Gir.Core increment the reference count.</param>
	public static BuilderListItemFactory NewFromPointer(nint ptr, bool ownsHandle)
	{
		// With ownsHandle false the wrapper adds its own reference. With true it takes over the
		// caller's.
		return GObject.Internal.InstanceWrapper.WrapHandle<BuilderListItemFactory>(ptr, ownsHandle);
	}

	/// <summary>
	/// Creates a new factory that instantiates widgets using
	/// the given @bytes as the data to parse.
	/// </summary>
	/// <param name="scope">A scope or null to use the default scope</param>
	/// <param name="bytes">The data to parse</param>
	public static Gtk.BuilderListItemFactory NewFromBytes(Gtk.BuilderScope? scope, GLib.Bytes bytes)
	{
		// BuilderScope is an interface, so the cast reaches its handle. A null scope is passed as
		// a null pointer, and the factory then uses the default scope. bytes must not be null
		// because its handle is read here.
		var retVal = Gtk.Internal.BuilderListItemFactory.NewFromBytes(((GObject.Object?)scope)?.Handle.DangerousGetHandle() ?? IntPtr.Zero, bytes.Handle);
		return CreateInstance(retVal);
	}

	/// <summary>
	/// Creates a new factory that instantiates widgets using
	/// the resource at the given @resource_path as the
	/// data to parse.
	/// </summary>
	/// <param name="scope">A scope or null to use the default scope</param>
	/// <param name="resourcePath">the path of the resource</param>
	public static Gtk.BuilderListItemFactory NewFromResource(Gtk.BuilderScope? scope, string resourcePath)
	{
		using var resourcePathOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(resourcePath);
		// A null scope again means the default scope. The resource path is marshalled as UTF-8 and
		// freed when the method returns.
		var retVal = Gtk.Internal.BuilderListItemFactory.NewFromResource(((GObject.Object?)scope)?.Handle.DangerousGetHandle() ?? IntPtr.Zero, resourcePathOwnedHandle);
		return CreateInstance(retVal);
	}

	/// <summary>
	/// Adding the toggle reference first keeps the object alive while the creation reference is
	/// dropped.
	/// </summary>
	private static BuilderListItemFactory CreateInstance(nint ptr)
	{
		var result = new BuilderListItemFactory(new Gtk.Internal.BuilderListItemFactoryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		GObject.Internal.Object.Unref(ptr);
		return result;
	}

	/// <summary>
	/// Same swap as CreateInstance, deferred to Setup after the base constructor has wrapped the
	/// handle.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gtk.Internal.BuilderListItemFactoryHandle(GObject.Internal.Object.NewWithProperties(BuilderListItemFactory.GetGType().GetValue(), arguments));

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

	public static new GObject.Type GetGType() => Gtk.Internal.BuilderListItemFactory.GetGType();

	/// <summary>
	/// Wraps pointers met elsewhere. No reference is dropped and the ownership flag is ignored.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint ptr, bool _)
	{
		var result = new BuilderListItemFactory(new Gtk.Internal.BuilderListItemFactoryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		return result;
	}

	/// <summary>
	/// Gets the bytes used as the source.
	/// </summary>
	public GLib.Bytes GetBytes()
	{
		var retVal = Gtk.Internal.BuilderListItemFactory.GetBytes(Handle.DangerousGetHandle());
		// The factory keeps its own bytes. The returned wrapper is built from a separate owned
		// handle.
		return new GLib.Bytes(retVal.OwnedCopy());
	}

	/// <summary>
	/// Gets the resource path used as the source.
	/// </summary>
	public string GetResource()
	{
		// The resource path is converted to a managed string.
		return Gtk.Internal.BuilderListItemFactory.GetResource(Handle.DangerousGetHandle()).ConvertToString();
	}

	/// <summary>
	/// Gets the scope used when instantiating list items.
	/// </summary>
	public Gtk.BuilderScope? GetScope()
	{
		var retVal = Gtk.Internal.BuilderListItemFactory.GetScope(Handle.DangerousGetHandle());
		// A factory created from bytes may have no scope, so a null pointer comes back as null.
		// Because the concrete class is unknown, the scope is wrapped as the helper type.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.BuilderScopeHelper>(retVal, false);
	}

	/// <summary>
	/// The bytes containing the XML data to construct widgets
	/// from.
	/// </summary>
	public GLib.Bytes Bytes
	{
		 // There is no setter. The source is fixed when the factory is created by NewFromBytes or
		 // NewFromResource.
		 get => BytesPropertyDefinition.Get(this);
	}
	public static readonly GObject.Property<GLib.Bytes,BuilderListItemFactory> BytesPropertyDefinition = new GObject.Property<GLib.Bytes,BuilderListItemFactory>("bytes", "Bytes");
	/// <summary>
	/// The resource path to load the data from.
	/// </summary>
	public string? Resource
	{
		 // Read-only, for the same reason as Bytes.
		 get => ResourcePropertyDefinition.Get(this);
	}
	public static readonly GObject.Property<string?,BuilderListItemFactory> ResourcePropertyDefinition = new GObject.Property<string?,BuilderListItemFactory>("resource", "Resource");
	/// <summary>
	/// The scope to instantiate list items with.
	/// </summary>
	public Gtk.BuilderScope? Scope
	{
		 // Read-only, and null when the default scope is in use.
		 get => ScopePropertyDefinition.Get(this);
	}
	public static readonly GObject.Property<Gtk.BuilderScope?,BuilderListItemFactory> ScopePropertyDefinition = new GObject.Property<Gtk.BuilderScope?,BuilderListItemFactory>("scope", "Scope");
}
