namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkScrollInfo. All of them require GTK 4.12 or later.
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

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_unref")]
		internal static extern void Unref(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_scroll_info_ref")]
		internal static extern nint Ref(nint self);
	}

	/// <summary>
	/// Base of the handles to a reference-counted GtkScrollInfo.
	/// </summary>
	public abstract class ScrollInfoHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected ScrollInfoHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}

		/// <summary>
		/// Tells the garbage collector about the native record that the wrapper keeps alive.
		/// </summary>
		public void SetMemoryPressure()
		{
			GC.AddMemoryPressure(IntPtr.Size);
		}
	}

	public class ScrollInfoOwnedHandle : ScrollInfoHandle
	{
		public ScrollInfoOwnedHandle() : base(true) {}

		public ScrollInfoOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// Takes a reference of its own to a record borrowed from elsewhere.
		/// </summary>
		public static ScrollInfoOwnedHandle FromUnowned(IntPtr ptr)
		{
			return new ScrollInfoOwnedHandle(ScrollInfo.Ref(ptr));
		}

		/// <summary>
		/// A new reference to the same record, for a call that takes one over.
		/// </summary>
		public ScrollInfoUnownedHandle UnownedCopy()
		{
			return new ScrollInfoUnownedHandle(ScrollInfo.Ref(handle));
		}

		protected override bool ReleaseHandle()
		{
			ScrollInfo.Unref(handle);
			return true;
		}
	}

	public class ScrollInfoUnownedHandle : ScrollInfoHandle
	{
		public static readonly ScrollInfoUnownedHandle NullHandle = new();

		public ScrollInfoUnownedHandle() : base(false) {}

		public ScrollInfoUnownedHandle(IntPtr ptr) : base(false) => SetHandle(ptr);

		protected override bool ReleaseHandle() => true;
	}
}
