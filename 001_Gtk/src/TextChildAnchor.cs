/*
 * Lets native anchors of a text buffer appear in managed code: the factory wraps a pointer, and
 * the internal class supplies the GType. Nothing here creates a native anchor, so wrappers arise
 * through the factory.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TextChildAnchor — a place in a TextBuffer where a widget can be anchored</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.TextChildAnchorHandle>]
	public class TextChildAnchor : GObject.Object, GObject.InstanceFactory
	{
		protected internal TextChildAnchor(Gtk.Internal.TextChildAnchorHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.TextChildAnchor.GetGType();

		/// <summary>
		/// Adds the new wrapper to the instance cache before returning it. The bool argument is
		/// unused.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.TextChildAnchor(new Gtk.Internal.TextChildAnchorHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class TextChildAnchorHandle : GObject.Internal.ObjectHandle
	{
		public TextChildAnchorHandle(System.IntPtr handle) : base(handle) {}
	}

	public class TextChildAnchor
	{
		[DllImport("Gtk", EntryPoint = "gtk_text_child_anchor_get_type")]
		public static extern nuint GetGType();
	}
}
