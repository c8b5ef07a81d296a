/*
 * Binds GtkBox. Box holds the P/Invoke calls, and BoxHandle wraps a box pointer as a widget
 * handle. BoxClassData mirrors the native class structure so a class-sized block can be laid out
 * and read. BoxClassOwnedHandle allocates such a block through ClassData.Alloc, sized by
 * Marshal.SizeOf of that struct, and frees it with GLib when the handle is released.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkBox.
	/// </summary>
	public class Box
	{
		[DllImport("Gtk", EntryPoint = "gtk_box_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns the raw pointer of the new box; wrapping it in a handle is left to the caller.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_new")]
		public static extern nint New(Gtk.Orientation orientation, int spacing);

		[DllImport("Gtk", EntryPoint = "gtk_box_append")]
		public static extern void Append(nint box, nint child);

		/// <summary>
		/// The baseline child is an int position among the children, not a widget pointer; the
		/// setter takes the same kind of value.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_get_baseline_child")]
		public static extern int GetBaselineChild(nint box);

		[DllImport("Gtk", EntryPoint = "gtk_box_get_baseline_position")]
		public static extern Gtk.BaselinePosition GetBaselinePosition(nint box);

		[DllImport("Gtk", EntryPoint = "gtk_box_get_homogeneous")]
		public static extern bool GetHomogeneous(nint box);

		[DllImport("Gtk", EntryPoint = "gtk_box_get_spacing")]
		public static extern int GetSpacing(nint box);

		/// <summary>
		/// The sibling pointer gives the insert point; passing zero places the child at the start.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_insert_child_after")]
		public static extern void InsertChildAfter(nint box, nint child, nint sibling);

		[DllImport("Gtk", EntryPoint = "gtk_box_prepend")]
		public static extern void Prepend(nint box, nint child);

		[DllImport("Gtk", EntryPoint = "gtk_box_remove")]
		public static extern void Remove(nint box, nint child);

		/// <summary>
		/// Moves a child that is already in the box, with the same sibling rule as
		/// InsertChildAfter.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_reorder_child_after")]
		public static extern void ReorderChildAfter(nint box, nint child, nint sibling);

		[DllImport("Gtk", EntryPoint = "gtk_box_set_baseline_child")]
		public static extern void SetBaselineChild(nint box, int child);

		[DllImport("Gtk", EntryPoint = "gtk_box_set_baseline_position")]
		public static extern void SetBaselinePosition(nint box, Gtk.BaselinePosition position);

		[DllImport("Gtk", EntryPoint = "gtk_box_set_homogeneous")]
		public static extern void SetHomogeneous(nint box, bool homogeneous);

		/// <summary>
		/// Spacing is a signed int here, while BoxLayout uses uint.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_box_set_spacing")]
		public static extern void SetSpacing(nint box, int spacing);
	}

	public class BoxHandle : WidgetHandle
	{
		/// <summary>
		/// The one-argument form leaves ownership to the WidgetHandle default.
		/// </summary>
		public BoxHandle(IntPtr handle) : base(handle) {}
		public BoxHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkBoxClass: the widget class and eight reserved pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BoxClassData
	{
		public WidgetClassData ParentClass;
		/// <summary>
		/// SizeConst makes Marshal.SizeOf count eight pointer slots, so the block holds the widget
		/// class plus 8 * IntPtr.Size bytes, which is 64 bytes in a 64-bit process.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	public abstract class BoxClassHandle : SafeHandle
	{
		/// <summary>
		/// Zero is the only invalid value, so a handle that never received a pointer is skipped at
		/// release.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// The handle starts at zero, and each subclass stores the real pointer with SetHandle.
		/// </summary>
		protected BoxClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class BoxClassOwnedHandle : BoxClassHandle
	{
		public BoxClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static BoxClassOwnedHandle Create()
		{
			// The size comes from the managed struct, so any change to BoxClassData changes the
			// allocation.
			return new BoxClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<BoxClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			// GLib allocated the block, so GLib frees it; returning true reports success to
			// SafeHandle.
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
