/*
 * Wraps the GTK range widget base class. InstanceFactory.Create builds a wrapper around a native
 * pointer and registers it with InstanceCache through a toggle reference. GetAdjustment wraps the
 * returned adjustment pointer without taking ownership, while GetValue and SetValue forward the
 * double unchanged. RangeClassData mirrors the native class structure for subclassing.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Range — The base of widgets that show an adjustment, such as Gtk.Scale.</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.RangeHandle>]
	public class Range : Gtk.Widget, GObject.InstanceFactory
	{
		protected internal Range(Gtk.Internal.RangeHandle handle) : base(handle)
		{
		}

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Range(GObject.CreationData data) : base(data)
		{ }

		public static new GObject.Type GetGType() => Gtk.Internal.Range.GetGType();

		/// <summary>
		/// Ignores the ownership flag; each wrapper it creates gets a toggle reference in
		/// InstanceCache.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Range(new Gtk.Internal.RangeHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		public Gtk.Adjustment GetAdjustment()
		{
			var result = Gtk.Internal.Range.GetAdjustment(this.Handle.DangerousGetHandle());
			// WrapHandle is passed false, so the wrapper does not take over the pointer that the
			// native getter returned.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Adjustment>(result, false);
		}

		public double GetValue() => Gtk.Internal.Range.GetValue(this.Handle.DangerousGetHandle());

		public void SetValue(double value) => Gtk.Internal.Range.SetValue(this.Handle.DangerousGetHandle(), value);
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Range
	{
		[DllImport("Gtk", EntryPoint = "gtk_range_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_range_get_adjustment")]
		public static extern nint GetAdjustment(nint range);

		[DllImport("Gtk", EntryPoint = "gtk_range_get_value")]
		public static extern double GetValue(nint range);

		[DllImport("Gtk", EntryPoint = "gtk_range_set_value")]
		public static extern void SetValue(nint range, double value);
	}

	public class RangeHandle : WidgetHandle
	{
		public RangeHandle(IntPtr handle) : base(handle) {}
		public RangeHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkRangeClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RangeClassData
	{
		/// <summary>
		/// Must stay first so the widget class data sits at the start, as in the native class
		/// structure.
		/// </summary>
		public WidgetClassData ParentClass;
		public IntPtr ValueChanged;
		public IntPtr AdjustBounds;
		public IntPtr MoveSlider;
		public IntPtr GetRangeBorder;
		public IntPtr ChangeValue;
		/// <summary>
		/// ByValArray stores the eight pointers inline, so the padding adds eight pointer widths to
		/// the struct's size instead of one array reference.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}
}
