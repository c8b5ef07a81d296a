namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkMultiFilter, the base of GtkEveryFilter and GtkAnyFilter.
	/// </summary>
	public class MultiFilter
	{
		[DllImport("Gtk", EntryPoint = "gtk_multi_filter_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Takes over the reference to filter (transfer full).
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_multi_filter_append")]
		public static extern void Append(nint self, nint filter);

		[DllImport("Gtk", EntryPoint = "gtk_multi_filter_remove")]
		public static extern void Remove(nint self, uint position);
	}

	public class MultiFilterHandle : FilterHandle
	{
		public MultiFilterHandle(IntPtr handle) : base(handle) { }
	}

	/// <summary>
	/// Owns a copy of a GtkMultiFilterClass structure (opaque here), freed with g_free.
	/// </summary>
	public class MultiFilterClassOwnedHandle : SafeHandle
	{
		public MultiFilterClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
