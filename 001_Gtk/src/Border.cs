#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Border — The widths of the four sides of a frame:
	/// { gint16 left; gint16 right; gint16 top; gint16 bottom; }.</para>
	/// </summary>
	public sealed class Border
	{
		public Gtk.Internal.BorderHandle Handle { get; }

		public Border(Gtk.Internal.BorderHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// A zeroed border of its own, for example for a native call to fill in.
		/// </summary>
		public Border() : this(Gtk.Internal.BorderOwnedHandle.Create())
		{
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public abstract class BorderHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected BorderHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class BorderOwnedHandle : BorderHandle
	{
		public BorderOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		public static BorderOwnedHandle Create()
		{
			return new BorderOwnedHandle(ClassData.Alloc(4 * sizeof(short)));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
