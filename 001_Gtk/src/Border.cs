#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Border — A struct that specifies a border around a rectangular area</para>
	/// </summary>
	public sealed class Border
	{
		public Gtk.Internal.BorderOwnedHandle Handle { get; }

		public Border(Gtk.Internal.BorderOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// A zeroed border of its own.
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

	/// <summary>
	/// GtkBorder { gint16 left, right, top, bottom; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BorderData
	{
		public short Left;
		public short Right;
		public short Top;
		public short Bottom;
	}

	public abstract class BorderHandle : SafeHandle
	{
		protected BorderHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class BorderOwnedHandle : BorderHandle
	{
		public BorderOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static BorderOwnedHandle Create()
		{
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<BorderData>());
			Marshal.StructureToPtr(default(BorderData), ptr, false);
			return new BorderOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
