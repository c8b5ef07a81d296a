namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkScrollInfo (GTK 4.12; not in GTK 4.8).
	/// </summary>
	public class ScrollInfo
	{
		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_new")]
		public static extern ScrollInfoOwnedHandle New();

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_get_enable_horizontal")]
		public static extern bool GetEnableHorizontal(ScrollInfoHandle self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_get_enable_vertical")]
		public static extern bool GetEnableVertical(ScrollInfoHandle self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_ref")]
		public static extern ScrollInfoOwnedHandle Ref(ScrollInfoHandle self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_set_enable_horizontal")]
		public static extern void SetEnableHorizontal(ScrollInfoHandle self, bool horizontal);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_set_enable_vertical")]
		public static extern void SetEnableVertical(ScrollInfoHandle self, bool vertical);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_unref")]
		public static extern void Unref(ScrollInfoHandle self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_ref")]
		internal static extern IntPtr RefPointer(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_unref")]
		internal static extern void UnrefPointer(IntPtr self);
	}

	public abstract class ScrollInfoHandle : SafeHandle
	{
		protected ScrollInfoHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	/// <summary>
	/// One reference of its own, dropped on release.
	/// </summary>
	public class ScrollInfoOwnedHandle : ScrollInfoHandle
	{
		private ScrollInfoOwnedHandle() : base(true) { }

		public ScrollInfoOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// Takes a reference of its own to a borrowed pointer.
		/// </summary>
		public static ScrollInfoOwnedHandle FromUnowned(IntPtr ptr) => new(ScrollInfo.RefPointer(ptr));

		public void SetMemoryPressure() => GC.AddMemoryPressure(IntPtr.Size * 2);

		/// <summary>
		/// A new reference for a callee that takes it over (transfer full).
		/// </summary>
		public ScrollInfoUnownedHandle UnownedCopy() => new(ScrollInfo.RefPointer(handle));

		protected override bool ReleaseHandle()
		{
			ScrollInfo.UnrefPointer(handle);
			return true;
		}
	}

	public class ScrollInfoUnownedHandle : ScrollInfoHandle
	{
		private static ScrollInfoUnownedHandle? nullHandle;
		public static ScrollInfoUnownedHandle NullHandle => nullHandle ??= new ScrollInfoUnownedHandle();

		internal ScrollInfoUnownedHandle() : base(false) { }

		public ScrollInfoUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle() => true;
	}
}
