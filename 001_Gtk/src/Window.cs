#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Window — A toplevel window which can contain other widgets</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.WindowHandle>]
	public class Window : Gtk.Widget, GObject.InstanceFactory
	{
		#region Constructors

		protected internal Window(Gtk.Internal.WindowHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.Window.GetGType();

		public static Gtk.Window New()
		{
			return CreateInstance(Gtk.Internal.Window.New());
		}

		/// <summary>
		/// A new window is owned by GTK's list of toplevels, not floating: the toggle reference
		/// joins that reference and is dropped with the wrapper.
		/// </summary>
		private static Gtk.Window CreateInstance(nint ptr)
		{
			var instance = new Gtk.Window(new Gtk.Internal.WindowHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			return CreateInstance(ptr);
		}

		#endregion

		public void Close()
		{
			Gtk.Internal.Window.Close(this.Handle.DangerousGetHandle());
		}

		public string? GetTitle()
		{
			var result = Gtk.Internal.Window.GetTitle(this.Handle.DangerousGetHandle());
			return result.ConvertToString();
		}

		public void Present()
		{
			Gtk.Internal.Window.Present(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Sets the window's child; null removes it.
		/// </summary>
		public void SetChild(Gtk.Widget? child)
		{
			Gtk.Internal.Window.SetChild(this.Handle.DangerousGetHandle(), child is null ? System.IntPtr.Zero : child.Handle.DangerousGetHandle());
		}

		public void SetDefaultSize(int width, int height)
		{
			Gtk.Internal.Window.SetDefaultSize(this.Handle.DangerousGetHandle(), width, height);
		}

		public void SetTitle(string? title)
		{
			using var titleOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(title);
			Gtk.Internal.Window.SetTitle(this.Handle.DangerousGetHandle(), titleOwnedHandle);
		}

		/// <summary>
		/// Every toplevel window that GTK holds, wrapped.
		/// </summary>
		public static Gio.ListModel GetToplevels()
		{
			var result = Gtk.Internal.Window.GetToplevels();
			return GObject.Internal.InstanceWrapper.WrapHandle<Gio.ListModel>(result, false);
		}
	}
}
