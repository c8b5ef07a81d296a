namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkMultiSelection.
	/// </summary>
	public class MultiSelection
	{
		[DllImport("Gtk", EntryPoint = "gtk_multi_selection_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Takes over the reference to model (transfer full).
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_multi_selection_new")]
		public static extern nint New(nint model);

		[DllImport("Gtk", EntryPoint = "gtk_multi_selection_get_model")]
		public static extern nint GetModel(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_multi_selection_set_model")]
		public static extern void SetModel(nint self, nint model);
	}

	/// <summary>
	/// GtkMultiSelectionClass { GObjectClass parent_class; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MultiSelectionClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
	}

	/// <summary>
	/// Owns one GtkMultiSelectionClass structure, freed with g_free.
	/// </summary>
	public class MultiSelectionClassOwnedHandle : SafeHandle
	{
		public MultiSelectionClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		public static MultiSelectionClassOwnedHandle Create()
		{
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<MultiSelectionClassData>());
			Marshal.StructureToPtr(default(MultiSelectionClassData), ptr, false);
			return new MultiSelectionClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Base for handles to arrays of GtkMultiSelectionClass structures.
	/// </summary>
	public abstract class MultiSelectionClassArrayHandle : SafeHandle
	{
		protected MultiSelectionClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}
}
