namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class WindowGroupHandle : GObject.Internal.ObjectHandle
	{
		public WindowGroupHandle(IntPtr handle) : base(handle) {}
		public WindowGroupHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// Base of the handles to GtkWindowGroupPrivate, which only GTK reads.
	/// </summary>
	public abstract class WindowGroupPrivateHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowGroupPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	/// <summary>
	/// The private data lives inside the group instance; this handle never frees it.
	/// </summary>
	public class WindowGroupPrivateOwnedHandle : WindowGroupPrivateHandle
	{
		public WindowGroupPrivateOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			throw new NotSupportedException("Can't free this handle");
		}
	}

	/// <summary>
	/// The layout of GtkWindowGroupClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WindowGroupClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GtkReserved1;
		public IntPtr GtkReserved2;
		public IntPtr GtkReserved3;
		public IntPtr GtkReserved4;
	}

	public abstract class WindowGroupClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WindowGroupClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class WindowGroupClassOwnedHandle : WindowGroupClassHandle
	{
		public WindowGroupClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static WindowGroupClassOwnedHandle Create()
		{
			return new WindowGroupClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<WindowGroupClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
