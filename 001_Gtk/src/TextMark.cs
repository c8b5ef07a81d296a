/*
 * Exposes native text marks to managed code without a constructor of their own. Native pointers
 * are wrapped through the factory, which registers each wrapper in the instance cache.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TextMark — a position in a TextBuffer that stays in place across edits</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.TextMarkHandle>]
	public class TextMark : GObject.Object, GObject.InstanceFactory
	{
		protected internal TextMark(Gtk.Internal.TextMarkHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// Queries the native type through a P/Invoke call every time it is called.
		/// </summary>
		public static new GObject.Type GetGType() => Gtk.Internal.TextMark.GetGType();

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.TextMark(new Gtk.Internal.TextMarkHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class TextMarkHandle : GObject.Internal.ObjectHandle
	{
		public TextMarkHandle(System.IntPtr handle) : base(handle) {}
	}

	public class TextMark
	{
		[DllImport("Gtk", EntryPoint = "gtk_text_mark_get_type")]
		public static extern nuint GetGType();
	}
}
