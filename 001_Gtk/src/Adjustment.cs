/*
 * Wraps a native adjustment. New builds one through the native constructor and hands the floating
 * pointer to CreateInstance, while InstanceFactory.Create wraps a pointer that already carries a
 * reference. The getters, the Value property and SetValue each pass the raw handle pointer
 * straight to the matching native call, and OnValueChanged connects handlers to the value-changed
 * signal.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Adjustment — A model for a numeric value: lower and upper bounds, a step and page
	/// increment, and a page size.</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.AdjustmentHandle>]
	public class Adjustment : GObject.InitiallyUnowned, GObject.InstanceFactory
	{
		protected internal Adjustment(Gtk.Internal.AdjustmentHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Adjustment.GetGType();

		public static Gtk.Adjustment New(double value, double lower, double upper, double stepIncrement, double pageIncrement, double pageSize)
		{
			return CreateInstance(Gtk.Internal.Adjustment.New(value, lower, upper, stepIncrement, pageIncrement, pageSize));
		}

		/// <summary>
		/// A new adjustment is floating: the toggle reference joins, then the floating reference
		/// is sunk and dropped, which leaves the toggle reference as the owner.
		/// </summary>
		private static Gtk.Adjustment CreateInstance(nint ptr)
		{
			var instance = new Gtk.Adjustment(new Gtk.Internal.AdjustmentHandle(ptr));
			// The toggle reference must be in place before the unref below; otherwise dropping the
			// sunk reference could free the object while the wrapper still points to it.
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			// Unlike CreateInstance, there is no sink and no unref here, so any reference the
			// caller already holds stays with the caller; the bool argument is ignored.
			var instance = new Gtk.Adjustment(new Gtk.Internal.AdjustmentHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		public double GetLower() => Gtk.Internal.Adjustment.GetLower(this.Handle.DangerousGetHandle());

		public double GetPageSize() => Gtk.Internal.Adjustment.GetPageSize(this.Handle.DangerousGetHandle());

		public double GetUpper() => Gtk.Internal.Adjustment.GetUpper(this.Handle.DangerousGetHandle());

		public double GetValue() => Gtk.Internal.Adjustment.GetValue(this.Handle.DangerousGetHandle());

		public void SetValue(double value) => Gtk.Internal.Adjustment.SetValue(this.Handle.DangerousGetHandle(), value);

		/// <summary>
		/// Reads and writes through the same native calls as GetValue and SetValue, so the property
		/// and the methods can be used interchangeably.
		/// </summary>
		public double Value
		{
			get => Gtk.Internal.Adjustment.GetValue(this.Handle.DangerousGetHandle());
			set => Gtk.Internal.Adjustment.SetValue(this.Handle.DangerousGetHandle(), value);
		}

		/// <summary>
		/// Maps the native "value-changed" signal to the event named OnValueChanged; the add and
		/// remove accessors below connect and disconnect each handler on this instance.
		/// </summary>
		public static readonly GObject.Signal<Adjustment> ValueChangedSignal = new GObject.Signal<Adjustment>("value-changed", "OnValueChanged");
		public event GObject.SignalHandler<Adjustment> OnValueChanged
		{
			add => ValueChangedSignal.Connect(this, value);
			remove => ValueChangedSignal.Disconnect(this, value);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Adjustment
	{
		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_new")]
		public static extern nint New(double value, double lower, double upper, double stepIncrement, double pageIncrement, double pageSize);

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_lower")]
		public static extern double GetLower(nint adjustment);

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_page_size")]
		public static extern double GetPageSize(nint adjustment);

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_upper")]
		public static extern double GetUpper(nint adjustment);

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_get_value")]
		public static extern double GetValue(nint adjustment);

		[DllImport("Gtk", EntryPoint = "gtk_adjustment_set_value")]
		public static extern void SetValue(nint adjustment, double value);
	}

	/// <summary>
	/// A typed handle, so that the HandleAttribute on Adjustment can name it; both constructors
	/// pass straight through to the object handle.
	/// </summary>
	public class AdjustmentHandle : GObject.Internal.ObjectHandle
	{
		public AdjustmentHandle(IntPtr handle) : base(handle) {}
		public AdjustmentHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}
}
