/*
 * Binds GtkSorter's native calls and lays out its class structure for managed access.
 * SorterClassData mirrors GtkSorterClass field by field in sequential order, and the multi and
 * custom sorter class structs nest it as their only member, matching C structs whose first member
 * is the parent class. SorterClassOwnedHandle allocates a block the size of SorterClassData with
 * GLib, fills it with a default struct and frees it with g_free.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkSorter.
	/// </summary>
	public class Sorter
	{
		[DllImport("Gtk", EntryPoint = "gtk_sorter_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// change tells listeners how the order changed, so they can choose how much to re-sort.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_sorter_changed")]
		public static extern void Changed(nint self, Gtk.SorterChange change);

		/// <summary>
		/// item1 and item2 are raw object pointers; the result places item1 before, equal to, or
		/// after item2.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_sorter_compare")]
		public static extern Gtk.Ordering Compare(nint self, nint item1, nint item2);

		[DllImport("Gtk", EntryPoint = "gtk_sorter_get_order")]
		public static extern Gtk.SorterOrder GetOrder(nint self);
	}

	public class SorterHandle : GObject.Internal.ObjectHandle
	{
		public SorterHandle(IntPtr handle) : base(handle) { }
	}

	/// <summary>
	/// GtkSorterClass: the GObjectClass, the compare and get_order functions, and eight reserved
	/// pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SorterClassData
	{
		/// <summary>
		/// Must stay first so that a pointer to this struct is also a valid pointer to its parent
		/// class.
		/// </summary>
		public GObject.Internal.ObjectClassData ParentClass;
		/// <summary>
		/// Function pointers held as IntPtr; default(SorterClassData) leaves them zero.
		/// </summary>
		public IntPtr Compare;
		public IntPtr GetOrder;
		/// <summary>
		/// The reserved slots keep the managed size equal to the native one; dropping any of them
		/// shrinks the block that Create allocates.
		/// </summary>
		public IntPtr GtkReserved1;
		public IntPtr GtkReserved2;
		public IntPtr GtkReserved3;
		public IntPtr GtkReserved4;
		public IntPtr GtkReserved5;
		public IntPtr GtkReserved6;
		public IntPtr GtkReserved7;
		public IntPtr GtkReserved8;
	}

	/// <summary>
	/// Owns one GtkSorterClass structure, freed with g_free.
	/// </summary>
	public class SorterClassOwnedHandle : SafeHandle
	{
		public SorterClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		public static SorterClassOwnedHandle Create()
		{
			// The size follows the field list; each IntPtr field adds 8 bytes in a 64-bit process.
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<SorterClassData>());
			// Overwrites the fresh block with zeros so no field keeps stale memory; fDeleteOld is
			// false because there is no earlier content to free.
			Marshal.StructureToPtr(default(SorterClassData), ptr, false);
			return new SorterClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// GtkMultiSorterClass { GtkSorterClass parent_class; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MultiSorterClassData
	{
		/// <summary>
		/// As the only member, this makes the layout identical to SorterClassData.
		/// </summary>
		public SorterClassData ParentClass;
	}

	/// <summary>
	/// GtkCustomSorterClass { GtkSorterClass parent_class; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CustomSorterClassData
	{
		public SorterClassData ParentClass;
	}
}
