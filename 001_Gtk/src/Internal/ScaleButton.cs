/*
 * Binds GtkScaleButton: externs on raw nint pointers, a handle derived from WidgetHandle, and the
 * class structure layout with an owned handle. Create allocates that structure zeroed through
 * ClassData.Alloc, and ReleaseHandle frees it with GLib.Functions.Free. A pointer given to the
 * public constructor is freed the same way, so it must come from the GLib allocator too.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkScaleButton.
	/// </summary>
	public class ScaleButton
	{
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// icons is a null-terminated UTF-8 string array handle; the closing null entry is how the
		/// native side finds the array's length.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_new")]
		public static extern nint New(double min, double max, double step, GLib.Internal.Utf8StringArrayNullTerminatedHandle icons);

		/// <summary>
		/// Requires GTK 4.10 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_active")]
		public static extern bool GetActive(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_adjustment")]
		public static extern nint GetAdjustment(nint button);

		/// <summary>
		/// Requires GTK 4.14 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_has_frame")]
		public static extern bool GetHasFrame(nint button);

		/// <summary>
		/// The minus, plus and popup getters return bare pointers with no handle around them; the
		/// caller decides whether to take a reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_minus_button")]
		public static extern nint GetMinusButton(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_plus_button")]
		public static extern nint GetPlusButton(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_popup")]
		public static extern nint GetPopup(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_get_value")]
		public static extern double GetValue(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_set_adjustment")]
		public static extern void SetAdjustment(nint button, nint adjustment);

		/// <summary>
		/// Requires GTK 4.14 or later.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_set_has_frame")]
		public static extern void SetHasFrame(nint button, bool hasFrame);

		/// <summary>
		/// Takes the same null-terminated array form as New.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_button_set_icons")]
		public static extern void SetIcons(nint button, GLib.Internal.Utf8StringArrayNullTerminatedHandle icons);

		[DllImport("Gtk", EntryPoint = "gtk_scale_button_set_value")]
		public static extern void SetValue(nint button, double value);
	}

	public class ScaleButtonHandle : WidgetHandle
	{
		public ScaleButtonHandle(IntPtr handle) : base(handle) {}
		public ScaleButtonHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkScaleButtonClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ScaleButtonClassData
	{
		/// <summary>
		/// The widget class comes first, then the value-changed slot as a raw function pointer,
		/// then eight reserved pointers, all in native order.
		/// </summary>
		public WidgetClassData ParentClass;
		public IntPtr ValueChanged;
		/// <summary>
		/// SizeConst 8 keeps the reserved pointers inline, so Marshal.SizeOf and the allocation in
		/// Create include them.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	public abstract class ScaleButtonClassHandle : SafeHandle
	{
		/// <summary>
		/// A zero pointer is invalid, so disposing a handle that was never set skips ReleaseHandle.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected ScaleButtonClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class ScaleButtonClassOwnedHandle : ScaleButtonClassHandle
	{
		public ScaleButtonClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static ScaleButtonClassOwnedHandle Create()
		{
			return new ScaleButtonClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<ScaleButtonClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
