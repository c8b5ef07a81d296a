/*
 * Binds GtkScale for the managed wrappers: static externs that take and return raw nint pointers,
 * a widget handle derived from RangeHandle, and the class structure layout with a handle that owns
 * its memory. Create asks ClassData.Alloc for Marshal.SizeOf<ScaleClassData> zeroed bytes, and
 * ReleaseHandle gives them back through GLib.Functions.Free, so both ends use the GLib allocator.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkScale.
	/// </summary>
	public class Scale
	{
		[DllImport("Gtk", EntryPoint = "gtk_scale_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_scale_new")]
		public static extern nint New(Gtk.Orientation orientation, nint adjustment);

		[DllImport("Gtk", EntryPoint = "gtk_scale_new_with_range")]
		public static extern nint NewWithRange(Gtk.Orientation orientation, double min, double max, double step);

		/// <summary>
		/// markup goes through a nullable string handle, so a mark may be added with no text.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_add_mark")]
		public static extern void AddMark(nint scale, double value, Gtk.PositionType position, GLib.Internal.NullableUtf8StringHandle markup);

		[DllImport("Gtk", EntryPoint = "gtk_scale_clear_marks")]
		public static extern void ClearMarks(nint scale);

		[DllImport("Gtk", EntryPoint = "gtk_scale_get_digits")]
		public static extern int GetDigits(nint scale);

		[DllImport("Gtk", EntryPoint = "gtk_scale_get_draw_value")]
		public static extern bool GetDrawValue(nint scale);

		[DllImport("Gtk", EntryPoint = "gtk_scale_get_has_origin")]
		public static extern bool GetHasOrigin(nint scale);

		/// <summary>
		/// The layout belongs to the scale; null while no value is drawn.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_get_layout")]
		public static extern nint GetLayout(nint scale);

		/// <summary>
		/// Both offsets come back through out parameters that native code writes; nothing is
		/// returned.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_get_layout_offsets")]
		public static extern void GetLayoutOffsets(nint scale, out int x, out int y);

		[DllImport("Gtk", EntryPoint = "gtk_scale_get_value_pos")]
		public static extern Gtk.PositionType GetValuePos(nint scale);

		[DllImport("Gtk", EntryPoint = "gtk_scale_set_digits")]
		public static extern void SetDigits(nint scale, int digits);

		[DllImport("Gtk", EntryPoint = "gtk_scale_set_draw_value")]
		public static extern void SetDrawValue(nint scale, bool drawValue);

		/// <summary>
		/// func is marshalled as a function pointer that GTK keeps, so the delegate must stay
		/// reachable until destroyNotify runs; otherwise the collector may free it while GTK can
		/// still call it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_scale_set_format_value_func")]
		public static extern void SetFormatValueFunc(nint scale, ScaleFormatValueFunc func, nint userData, GLib.Internal.DestroyNotify destroyNotify);

		[DllImport("Gtk", EntryPoint = "gtk_scale_set_has_origin")]
		public static extern void SetHasOrigin(nint scale, bool hasOrigin);

		[DllImport("Gtk", EntryPoint = "gtk_scale_set_value_pos")]
		public static extern void SetValuePos(nint scale, Gtk.PositionType pos);
	}

	public class ScaleHandle : RangeHandle
	{
		public ScaleHandle(IntPtr handle) : base(handle) {}
		public ScaleHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// The layout of GtkScaleClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ScaleClassData
	{
		/// <summary>
		/// Fields are in native order: the range class comes first, so the start of this struct is
		/// also a RangeClassData, and GetLayoutOffsets is a raw virtual function slot.
		/// </summary>
		public RangeClassData ParentClass;
		public IntPtr GetLayoutOffsets;
		/// <summary>
		/// ByValArray with SizeConst 8 lays the eight pointers inline, so Marshal.SizeOf counts
		/// them; in a 64-bit process that is 64 bytes after the slot.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	public abstract class ScaleClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected ScaleClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class ScaleClassOwnedHandle : ScaleClassHandle
	{
		public ScaleClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static ScaleClassOwnedHandle Create()
		{
			return new ScaleClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<ScaleClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
