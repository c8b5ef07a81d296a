/*
 * Wraps a native GTK viewport widget as a managed object. The factory paths create or adopt a
 * native instance, register the wrapper in the instance cache and then settle the native reference
 * count. After that, most members pass the wrapper's raw handle to a native function. The members
 * fall into groups from the implemented interfaces: accessibility queries and updates, the
 * buildable id, scrollable adjustments and policies, and the viewport's own child and
 * scroll-to-focus flag. Some properties read and write through a GObject property definition
 * looked up by native name, while others call the native getter or setter directly, and nullable
 * object arguments are sent as IntPtr.Zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gtk;

[GObject.Handle<Gtk.Internal.ViewportHandle>]
public class Viewport : Widget, Accessible, GObject.NativeObject, GObject.GTypeProvider, IDisposable, Buildable, ConstraintTarget, Scrollable, GObject.InstanceFactory
{
	/// <summary>
	/// Static descriptor tying the native "child" property to the managed Child property, which
	/// reads and writes through it, so the native name here must match exactly.
	/// </summary>
	public static readonly GObject.Property<Widget, Viewport> ChildPropertyDefinition = new GObject.Property<Widget, Viewport>("child", "Child");
	/// <summary>
	/// Descriptor for the native "scroll-to-focus" property; the ScrollToFocus property below does
	/// not use it and calls the native getter and setter instead.
	/// </summary>
	public static readonly GObject.Property<bool, Viewport> ScrollToFocusPropertyDefinition = new GObject.Property<bool, Viewport>("scroll-to-focus", "ScrollToFocus");

	/// <summary>
	/// Wraps an existing handle without touching any references; CreateInstance and the instance
	/// factory call this and then do their own registration.
	/// </summary>
	protected internal Viewport(Gtk.Internal.ViewportHandle handle) : base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public Viewport(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Viewport(GObject.CreationData data) : base(data)
	{
	}

	public static Viewport NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// Creates a native object of this class's GType with the given construct arguments, then
		// hands the pointer to CreateInstance for registration and reference handling.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
	}

	public static Viewport NewFromPointer(nint ptr, bool ownsHandle)
	{
		// Goes through the generic wrapper lookup rather than CreateInstance, so the RefSink/Unref
		// pair is not applied; ownsHandle is passed on unchanged.
		return GObject.Internal.InstanceWrapper.WrapHandle<Viewport>(ptr, ownsHandle);
	}

	public static Viewport New(Adjustment hadjustment, Adjustment vadjustment)
	{
		// Either adjustment may be null and is then passed to the native constructor as
		// IntPtr.Zero.
		return CreateInstance(Gtk.Internal.Viewport.New(
			hadjustment is not null ? hadjustment.Handle.DangerousGetHandle() : IntPtr.Zero,
			vadjustment is not null ? vadjustment.Handle.DangerousGetHandle() : IntPtr.Zero));
	}

	private static Viewport CreateInstance(nint ptr)
	{
		var instance = new Viewport(new Gtk.Internal.ViewportHandle(ptr));
		// The wrapper is registered before the Unref below, so the native object is tied to it
		// before the creation reference is dropped.
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		// RefSink then Unref: if the new object has a floating reference, RefSink turns it into a
		// normal one and Unref releases it; if it is not floating, RefSink adds a reference and
		// Unref takes it back, so the count ends where it started.
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		// The native object exists at this point but the managed wrapper does not yet, so the
		// registration and reference steps are deferred into Setup, which receives the finished
		// wrapper.
		var handle = new Gtk.Internal.ViewportHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// Same steps in the same order as CreateInstance, applied to the wrapper obj.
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
	public static new GObject.Type GetGType() => Gtk.Internal.Viewport.GetGType();

	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		// Only wraps and registers the pointer; unlike CreateInstance, no RefSink/Unref pair is
		// applied.
		var instance = new Viewport(new Gtk.Internal.ViewportHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	[Version("4.14")]
	public void Announce(string message, AccessibleAnnouncementPriority priority)
	{
		// The message is marshalled into a UTF-8 handle that the using declaration disposes when
		// the method returns, after the native call has finished with it.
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
		// Yields null when there is no native parent; the true flag makes the wrapper take the
		// returned reference, unlike the adjustment and child getters below, which pass false.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(base.Handle.DangerousGetHandle()), true);
	}

	public AccessibleRole GetAccessibleRole()
	{
		return Gtk.Internal.Accessible.GetAccessibleRole(base.Handle.DangerousGetHandle());
	}

	[Version("4.10")]
	public ATContext GetAtContext()
	{
		// The one accessibility getter here that uses WrapHandle instead of WrapNullableHandle.
		return GObject.Internal.InstanceWrapper.WrapHandle<ATContext>(Gtk.Internal.Accessible.GetAtContext(base.Handle.DangerousGetHandle()), true);
	}

	[Version("4.10")]
	public bool GetBounds(out int x, out int y, out int width, out int height)
	{
		// The position and size arrive through the out parameters, and the bool is the native
		// result.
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
		// GObject.Object; a null parent or sibling stays null and is sent as IntPtr.Zero.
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

	public bool GetBorder(out Border border)
	{
		// A new Border is allocated on every call and its handle is filled by the native call;
		// border is returned even when the result is false.
		border = new Border();
		return Gtk.Internal.Scrollable.GetBorder(base.Handle.DangerousGetHandle(), border.Handle);
	}

	public Adjustment GetHadjustment()
	{
		// Wrapped with false, so the wrapper does not take the returned reference; null when no
		// adjustment is set.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Adjustment>(Gtk.Internal.Scrollable.GetHadjustment(base.Handle.DangerousGetHandle()), false);
	}

	public ScrollablePolicy GetHscrollPolicy()
	{
		return Gtk.Internal.Scrollable.GetHscrollPolicy(base.Handle.DangerousGetHandle());
	}

	public Adjustment GetVadjustment()
	{
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Adjustment>(Gtk.Internal.Scrollable.GetVadjustment(base.Handle.DangerousGetHandle()), false);
	}

	public ScrollablePolicy GetVscrollPolicy()
	{
		return Gtk.Internal.Scrollable.GetVscrollPolicy(base.Handle.DangerousGetHandle());
	}

	public void SetHadjustment(Adjustment hadjustment)
	{
		// A null adjustment is passed as IntPtr.Zero.
		Gtk.Internal.Scrollable.SetHadjustment(base.Handle.DangerousGetHandle(), hadjustment is not null ? hadjustment.Handle.DangerousGetHandle() : IntPtr.Zero);
	}

	public void SetHscrollPolicy(ScrollablePolicy policy)
	{
		Gtk.Internal.Scrollable.SetHscrollPolicy(base.Handle.DangerousGetHandle(), policy);
	}

	public void SetVadjustment(Adjustment vadjustment)
	{
		Gtk.Internal.Scrollable.SetVadjustment(base.Handle.DangerousGetHandle(), vadjustment is not null ? vadjustment.Handle.DangerousGetHandle() : IntPtr.Zero);
	}

	public void SetVscrollPolicy(ScrollablePolicy policy)
	{
		Gtk.Internal.Scrollable.SetVscrollPolicy(base.Handle.DangerousGetHandle(), policy);
	}

	public AccessibleRole AccessibleRole
	{
		// Reads the role natively but writes it through the Accessible property definition.
		get => Gtk.Internal.Accessible.GetAccessibleRole(base.Handle.DangerousGetHandle());
		set => Accessible.AccessibleRolePropertyDefinition.Set(this, value);
	}

	public Adjustment Hadjustment
	{
		// Both directions go through the Scrollable property definition, unlike HscrollPolicy
		// below, which calls the native functions directly.
		get => Scrollable.HadjustmentPropertyDefinition.Get(this);
		set => Scrollable.HadjustmentPropertyDefinition.Set(this, value);
	}

	public ScrollablePolicy HscrollPolicy
	{
		get => Gtk.Internal.Scrollable.GetHscrollPolicy(base.Handle.DangerousGetHandle());
		set => Gtk.Internal.Scrollable.SetHscrollPolicy(base.Handle.DangerousGetHandle(), value);
	}

	public Adjustment Vadjustment
	{
		get => Scrollable.VadjustmentPropertyDefinition.Get(this);
		set => Scrollable.VadjustmentPropertyDefinition.Set(this, value);
	}

	public ScrollablePolicy VscrollPolicy
	{
		get => Gtk.Internal.Scrollable.GetVscrollPolicy(base.Handle.DangerousGetHandle());
		set => Gtk.Internal.Scrollable.SetVscrollPolicy(base.Handle.DangerousGetHandle(), value);
	}

	public Widget GetChild()
	{
		// Null when the viewport has no child; false means the returned reference is not taken
		// over.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Widget>(Gtk.Internal.Viewport.GetChild(base.Handle.DangerousGetHandle()), false);
	}

	public bool GetScrollToFocus()
	{
		return Gtk.Internal.Viewport.GetScrollToFocus(base.Handle.DangerousGetHandle());
	}

	[Version("4.12")]
	public void ScrollTo(Widget descendant, ScrollInfo scroll)
	{
		// descendant is dereferenced without a check, so null throws NullReferenceException; a
		// null scroll is sent as ScrollInfoUnownedHandle.NullHandle.
		Gtk.Internal.Viewport.ScrollTo(base.Handle.DangerousGetHandle(), descendant.Handle.DangerousGetHandle(), scroll?.Handle.UnownedCopy() ?? Gtk.Internal.ScrollInfoUnownedHandle.NullHandle);
	}

	public void SetChild(Widget child)
	{
		// A null child is passed as IntPtr.Zero.
		Gtk.Internal.Viewport.SetChild(base.Handle.DangerousGetHandle(), child is not null ? child.Handle.DangerousGetHandle() : IntPtr.Zero);
	}

	public void SetScrollToFocus(bool scrollToFocus)
	{
		Gtk.Internal.Viewport.SetScrollToFocus(base.Handle.DangerousGetHandle(), scrollToFocus);
	}

	public Widget Child
	{
		// Goes through ChildPropertyDefinition, while GetChild and SetChild call the native
		// functions directly.
		get => ChildPropertyDefinition.Get(this);
		set => ChildPropertyDefinition.Set(this, value);
	}

	public bool ScrollToFocus
	{
		get => Gtk.Internal.Viewport.GetScrollToFocus(base.Handle.DangerousGetHandle());
		set => Gtk.Internal.Viewport.SetScrollToFocus(base.Handle.DangerousGetHandle(), value);
	}
}
