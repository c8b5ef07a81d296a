/*
 * Wraps the abstract GtkLayoutManager. The managed class exposes its type id and the widget it
 * lays out, and the Gtk.Internal part declares the two externs, the handle type and
 * GtkLayoutManagerClass's memory layout. The class declares no InstanceFactory, so it offers no
 * way to build an instance straight from a native pointer.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.LayoutManager — The base of the objects that size and place a widget's
	/// children.</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.LayoutManagerHandle>]
	public abstract class LayoutManager : GObject.Object
	{
		protected internal LayoutManager(Gtk.Internal.LayoutManagerHandle handle) : base(handle)
		{
		}

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected LayoutManager(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.LayoutManager.GetGType();

		public Gtk.Widget? GetWidget()
		{
			var result = Gtk.Internal.LayoutManager.GetWidget(this.Handle.DangerousGetHandle());
			// false: the widget pointer comes without a reference for the caller;
			// WrapNullableHandle returns null when the manager is attached to no widget.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class LayoutManager
	{
		[DllImport("Gtk", EntryPoint = "gtk_layout_manager_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_layout_manager_get_widget")]
		public static extern nint GetWidget(nint manager);
	}

	public class LayoutManagerHandle : GObject.Internal.ObjectHandle
	{
		public LayoutManagerHandle(IntPtr handle) : base(handle) {}
		public LayoutManagerHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkLayoutManagerClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LayoutManagerClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GetRequestMode;
		public IntPtr Measure;
		public IntPtr Allocate;
		/// <summary>
		/// A type id stored in the class struct, not a function pointer, hence nuint.
		/// </summary>
		public nuint LayoutChildType;
		public IntPtr CreateLayoutChild;
		public IntPtr Root;
		public IntPtr Unroot;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public IntPtr[] Padding;
	}
}
