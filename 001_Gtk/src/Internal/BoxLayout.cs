/*
 * Binds GtkBoxLayout, the layout manager that arranges children in one row or column, and follows
 * the same pattern as the GtkBox bindings. BoxLayout holds the P/Invoke calls, and BoxLayoutHandle
 * extends LayoutManagerHandle. BoxLayoutClassData contains only the parent class, so the block
 * that BoxLayoutClassOwnedHandle allocates is exactly the layout manager class size. The block is
 * freed with GLib on release.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkBoxLayout.
	/// </summary>
	public class BoxLayout
	{
		[DllImport("Gtk", EntryPoint = "gtk_box_layout_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Takes only an orientation; spacing is set afterwards through SetSpacing.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_layout_new")]
		public static extern nint New(Gtk.Orientation orientation);

		/// <summary>
		/// As with Box, the baseline child is an int position.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_layout_get_baseline_child")]
		public static extern int GetBaselineChild(nint boxLayout);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_get_baseline_position")]
		public static extern Gtk.BaselinePosition GetBaselinePosition(nint boxLayout);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_get_homogeneous")]
		public static extern bool GetHomogeneous(nint boxLayout);

		/// <summary>
		/// Spacing is unsigned here, unlike Box.GetSpacing, so the caller must not pass a negative
		/// value.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_layout_get_spacing")]
		public static extern uint GetSpacing(nint boxLayout);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_set_baseline_child")]
		public static extern void SetBaselineChild(nint boxLayout, int child);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_set_baseline_position")]
		public static extern void SetBaselinePosition(nint boxLayout, Gtk.BaselinePosition position);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_set_homogeneous")]
		public static extern void SetHomogeneous(nint boxLayout, bool homogeneous);

		[DllImport("Gtk", EntryPoint = "gtk_box_layout_set_spacing")]
		public static extern void SetSpacing(nint boxLayout, uint spacing);
	}

	public class BoxLayoutHandle : LayoutManagerHandle
	{
		public BoxLayoutHandle(IntPtr handle) : base(handle) {}
		public BoxLayoutHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkBoxLayoutClass, a final type: the layout manager class alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BoxLayoutClassData
	{
		/// <summary>
		/// This is the only field, so no padding is added after the parent class.
		/// </summary>
		public LayoutManagerClassData ParentClass;
	}

	public abstract class BoxLayoutClassHandle : SafeHandle
	{
		/// <summary>
		/// A zero pointer marks an empty handle that needs no release.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected BoxLayoutClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class BoxLayoutClassOwnedHandle : BoxLayoutClassHandle
	{
		public BoxLayoutClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static BoxLayoutClassOwnedHandle Create()
		{
			// The size follows BoxLayoutClassData, which equals the parent class size.
			return new BoxLayoutClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<BoxLayoutClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			// Frees the class block through GLib, which allocated it.
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
