/*
 * Wraps a native GTK volume button, a ScaleButton subclass, as a managed object. The creation
 * paths wrap a native pointer, register the wrapper in the instance cache and then sink and
 * release the creation reference. The legacy constructor defers those steps until the wrapper
 * exists. The remaining members pass the raw handle to native accessibility, buildable and
 * orientable functions, except UseSymbolic, which reads and writes through its property
 * definition.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gtk;

/// <summary>
/// `GtkVolumeButton` is a subclass of `GtkScaleButton` that has been tailored
/// for use as a volume control widget with suitable icons, tooltips
/// and accessible labels. Specifically, `GtkVolumeButton` supports
/// [enum@Gtk.Orientation.HORIZONTAL] orientation for laying out its plus button to
/// the right of the minus button.
/// 
/// # CSS nodes
/// 
/// `GtkVolumeButton` has the single CSS node name “button”. It also
/// adds the “scale” and “volume” style classes.
/// </summary>
[GObject.Handle<Gtk.Internal.VolumeButtonHandle>]
public class VolumeButton : ScaleButton, Accessible, GObject.NativeObject, GObject.GTypeProvider, IDisposable, AccessibleRange, Buildable, ConstraintTarget, Orientable, GObject.InstanceFactory
{
	/// <summary>
	/// Descriptor for the native "use-symbolic" property, used by UseSymbolic for both reading and
	/// writing; this class has no direct native getter or setter for it.
	/// </summary>
	public static readonly GObject.Property<bool, VolumeButton> UseSymbolicPropertyDefinition = new GObject.Property<bool, VolumeButton>("use-symbolic", "UseSymbolic");

	protected internal VolumeButton(Gtk.Internal.VolumeButtonHandle handle) : base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public VolumeButton(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected VolumeButton(GObject.CreationData data) : base(data)
	{
	}

	public static VolumeButton NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// Creates a native object of this class's GType from the construct arguments, then
		// registers it through CreateInstance.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
	}

	public static VolumeButton NewFromPointer(nint ptr, bool ownsHandle)
	{
		// Uses the generic wrapper lookup, so no RefSink/Unref pair is applied here.
		return GObject.Internal.InstanceWrapper.WrapHandle<VolumeButton>(ptr, ownsHandle);
	}

	public static VolumeButton New()
	{
		// The native constructor takes no arguments; the pointer goes through CreateInstance like
		// the other factory paths.
		return CreateInstance(Gtk.Internal.VolumeButton.New());
	}

	private static VolumeButton CreateInstance(nint ptr)
	{
		var instance = new VolumeButton(new Gtk.Internal.VolumeButtonHandle(ptr));
		// Registered before the Unref below so the wrapper is tied to the native object before the
		// creation reference is dropped.
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		// A floating reference is made normal by RefSink and released by Unref; for a non-floating
		// object the pair adds and removes one reference, leaving the count unchanged.
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		// Created now, but the reference steps wait for Setup because no wrapper exists yet.
		var handle = new Gtk.Internal.VolumeButtonHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// Same order as CreateInstance: register first, then RefSink, then Unref.
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				var ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr);
			}
		};
	}

	/// <summary>
	/// GTypeProvider GetGType implementation.
	/// </summary>
	public static new GObject.Type GetGType() => Gtk.Internal.VolumeButton.GetGType();

	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		// Only wraps and registers, without the RefSink/Unref pair.
		var instance = new VolumeButton(new Gtk.Internal.VolumeButtonHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	[Version("4.14")]
	public void Announce(string message, AccessibleAnnouncementPriority priority)
	{
		// The UTF-8 handle lives until the method returns, covering the native call.
		using var messageHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
		Gtk.Internal.Accessible.Announce(base.Handle.DangerousGetHandle(), messageHandle, priority);
	}

	[Version("4.22")]
	public string GetAccessibleId()
	{
		return Gtk.Internal.Accessible.GetAccessibleId(base.Handle.DangerousGetHandle()).ConvertToString();
	}

	[Version("4.10")]
	public Accessible GetAccessibleParent()
	{
		// Null when there is no native parent; true makes the wrapper take the returned reference.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(base.Handle.DangerousGetHandle()), true);
	}

	public AccessibleRole GetAccessibleRole()
	{
		return Gtk.Internal.Accessible.GetAccessibleRole(base.Handle.DangerousGetHandle());
	}

	[Version("4.10")]
	public ATContext GetAtContext()
	{
		// Uses WrapHandle rather than the nullable variant used by the other accessibility
		// getters.
		return GObject.Internal.InstanceWrapper.WrapHandle<ATContext>(Gtk.Internal.Accessible.GetAtContext(base.Handle.DangerousGetHandle()), true);
	}

	[Version("4.10")]
	public bool GetBounds(out int x, out int y, out int width, out int height)
	{
		return Gtk.Internal.Accessible.GetBounds(base.Handle.DangerousGetHandle(), out x, out y, out width, out height);
	}

	[Version("4.10")]
	public Accessible GetFirstAccessibleChild()
	{
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(base.Handle.DangerousGetHandle()), true);
	}

	[Version("4.10")]
	public Accessible GetNextAccessibleSibling()
	{
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(base.Handle.DangerousGetHandle()), true);
	}

	[Version("4.10")]
	public bool GetPlatformState(AccessiblePlatformState state)
	{
		return Gtk.Internal.Accessible.GetPlatformState(base.Handle.DangerousGetHandle(), state);
	}

	public void ResetProperty(AccessibleProperty property)
	{
		Gtk.Internal.Accessible.ResetProperty(base.Handle.DangerousGetHandle(), property);
	}

	public void ResetRelation(AccessibleRelation relation)
	{
		Gtk.Internal.Accessible.ResetRelation(base.Handle.DangerousGetHandle(), relation);
	}

	public void ResetState(AccessibleState state)
	{
		Gtk.Internal.Accessible.ResetState(base.Handle.DangerousGetHandle(), state);
	}

	[Version("4.10")]
	public void SetAccessibleParent(Accessible parent, Accessible nextSibling)
	{
		var selfPtr = base.Handle.DangerousGetHandle();
		// The explicit cast throws InvalidCastException for an Accessible that is not a
		// GObject.Object; null stays null and is sent as IntPtr.Zero.
		var parentObject = (GObject.Object) parent;
		var parentPtr = parentObject is null ? IntPtr.Zero : parentObject.Handle.DangerousGetHandle();
		var siblingObject = (GObject.Object) nextSibling;
		var siblingPtr = siblingObject is null ? IntPtr.Zero : siblingObject.Handle.DangerousGetHandle();
		Gtk.Internal.Accessible.SetAccessibleParent(selfPtr, parentPtr, siblingPtr);
	}

	[Version("4.10")]
	public void UpdateNextAccessibleSibling(Accessible newSibling)
	{
		var selfPtr = base.Handle.DangerousGetHandle();
		// Same cast and null rule as SetAccessibleParent.
		var siblingObject = (GObject.Object) newSibling;
		var siblingPtr = siblingObject is null ? IntPtr.Zero : siblingObject.Handle.DangerousGetHandle();
		Gtk.Internal.Accessible.UpdateNextAccessibleSibling(selfPtr, siblingPtr);
	}

	[Version("4.18")]
	public void UpdatePlatformState(AccessiblePlatformState state)
	{
		Gtk.Internal.Accessible.UpdatePlatformState(base.Handle.DangerousGetHandle(), state);
	}

	public string GetBuildableId()
	{
		return Gtk.Internal.Buildable.GetBuildableId(base.Handle.DangerousGetHandle()).ConvertToString();
	}

	public Orientation GetOrientation()
	{
		return Gtk.Internal.Orientable.GetOrientation(base.Handle.DangerousGetHandle());
	}

	public void SetOrientation(Orientation orientation)
	{
		Gtk.Internal.Orientable.SetOrientation(base.Handle.DangerousGetHandle(), orientation);
	}

	public AccessibleRole AccessibleRole
	{
		// Reads the role natively but writes it through the Accessible property definition.
		get => Gtk.Internal.Accessible.GetAccessibleRole(base.Handle.DangerousGetHandle());
		set => Accessible.AccessibleRolePropertyDefinition.Set(this, value);
	}

	/// <summary>
	/// Implemented explicitly, so this property is reachable only through an Orientable reference;
	/// on a VolumeButton use GetOrientation and SetOrientation, which call the same native
	/// functions.
	/// </summary>
	Orientation Orientable.Orientation
	{
		get => Gtk.Internal.Orientable.GetOrientation(base.Handle.DangerousGetHandle());
		set => Gtk.Internal.Orientable.SetOrientation(base.Handle.DangerousGetHandle(), value);
	}

	/// <summary>
	/// Sets whether the volume button should use symbolic icons.
	/// 
	/// Note that continuing updating the icons by calling
	/// [method@Gtk.VolumeButton.set_icons] will reset this property to `FALSE`.
	/// 
	/// You can set custom icons with symbolic variants by calling
	/// [method@Gtk.VolumeButton.set_icons], for example by adding "-symbolic"
	/// to the default icon names.
	/// </summary>
	public bool UseSymbolic
	{
		// Both directions resolve the native "use-symbolic" property by name through
		// UseSymbolicPropertyDefinition.
		get => UseSymbolicPropertyDefinition.Get(this);
		set => UseSymbolicPropertyDefinition.Set(this, value);
	}
}
