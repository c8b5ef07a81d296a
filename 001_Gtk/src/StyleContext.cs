/*
 * Binds the native style context type: its GType lookup, and a factory that wraps pointers
 * returned by native code into cached, toggle-referenced instances.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkStyleContext</c> holds the CSS style information of a widget.
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.StyleContextHandle>]
	public class StyleContext : GObject.Object, GObject.InstanceFactory
	{
		protected internal StyleContext(Gtk.Internal.StyleContextHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.StyleContext.GetGType();

		/// <summary>
		/// The ownership flag is ignored and no reference is dropped, so whatever reference the
		/// pointer carries stays as it is.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.StyleContext(new Gtk.Internal.StyleContextHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	public class StyleContext
	{
		[System.Runtime.InteropServices.DllImport("Gtk", EntryPoint = "gtk_style_context_get_type")]
		public static extern nuint GetGType();
	}

	public class StyleContextHandle : GObject.Internal.ObjectHandle
	{
		public StyleContextHandle(System.IntPtr handle) : base(handle) { }
	}
}
