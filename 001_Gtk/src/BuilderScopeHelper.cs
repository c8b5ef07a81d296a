using System;

namespace Gtk;

/// <summary>
/// Available helper class for properly initializing interfaces.
/// </summary>

public sealed class BuilderScopeHelper : GObject.Object, Gtk.BuilderScope, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, GObject.InstanceFactory
{
	/// <summary>
	/// Use factory methods instead.
	/// </summary>
	internal BuilderScopeHelper(GObject.Internal.ObjectHandle handle) : base(handle)
	{
	}

	/// <param name="ptr">A native, unmanaged pointer to a Gtk.BuilderScope instance</param>
	/// <param name="ownsHandle">True if Gir.Core owns the reference already, false to let Gir.Core increment the reference count.</param>
	public static new BuilderScopeHelper NewFromPointer(nint ptr, bool ownsHandle)
	{
		// ownsHandle false makes the wrapper add its own reference. true takes over the caller's.
		return GObject.Internal.InstanceWrapper.WrapHandle<BuilderScopeHelper>(ptr, ownsHandle);
	}

	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		// The pointer is wrapped in a plain object handle because the implementing class is
		// unknown. The ownership flag is not used.
		var result = new BuilderScopeHelper(new GObject.Internal.ObjectHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(result);
		return result;
	}
	/// <summary>
	/// Returns the interface's type, not a class type, since the helper stands for any
	/// implementation.
	/// </summary>
	public static new GObject.Type GetGType() => Gtk.Internal.BuilderScope.GetGType();

}
