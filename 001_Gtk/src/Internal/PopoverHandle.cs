namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class PopoverHandle : WidgetHandle
	{
		public PopoverHandle(IntPtr handle) : base(handle) {}
		public PopoverHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the wrapper takes over
		/// its reference (sinking a floating one).
		/// </summary>
		public static PopoverHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new PopoverHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}
	}
}
