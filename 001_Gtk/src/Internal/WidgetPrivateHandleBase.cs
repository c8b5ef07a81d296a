namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the handles to GtkWidgetPrivate, which only GTK reads.
	/// </summary>
	public abstract class WidgetPrivateHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected WidgetPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}
}
