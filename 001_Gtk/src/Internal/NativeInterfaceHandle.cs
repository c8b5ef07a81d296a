namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the handles to GtkNativeInterface, the interface structure that GTK owns.
	/// </summary>
	public abstract class NativeInterfaceHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected NativeInterfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}
}
