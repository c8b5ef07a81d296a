#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.PrintBackend — the module ("file", "cups") that lists printers and prints to them</para>
	/// </summary>
	public sealed class PrintBackend
	{
		public Gtk.Internal.PrintBackendHandle Handle { get; }

		public PrintBackend(Gtk.Internal.PrintBackendHandle handle)
		{
			Handle = handle;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A print backend is a GObject inside GTK: an owned handle holds one reference.
	/// </summary>
	public abstract class PrintBackendHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected PrintBackendHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}

	public class PrintBackendOwnedHandle : PrintBackendHandle
	{
		public PrintBackendOwnedHandle() : base(true) { }

		public PrintBackendOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			var ptr = handle;
			GObject.Internal.InstanceCache.Release(() => GObject.Internal.Object.Unref(ptr));
			return true;
		}
	}

	public class PrintBackendUnownedHandle : PrintBackendHandle
	{
		public PrintBackendUnownedHandle() : base(false) { }

		public PrintBackendUnownedHandle(IntPtr ptr) : base(false) => SetHandle(ptr);

		public PrintBackendOwnedHandle OwnedCopy() => new PrintBackendOwnedHandle(GObject.Internal.Object.Ref(handle));

		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}
}
