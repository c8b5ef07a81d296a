/*
 * Wraps a native GTK toplevel window. Every construction path goes through CreateInstance, which
 * pairs the new handle with a toggle reference so the managed wrapper and the native object follow
 * each other's lifetime. The other members forward the wrapper's raw pointer to native window
 * calls or to the Gtk.Native interface calls, and wrap any objects that come back.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Window — A toplevel window which can contain other widgets</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.WindowHandle>]
	public class Window : Gtk.Widget, GObject.InstanceFactory, Gtk.Native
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

		/// <summary>
		/// Lets the wrapping layer build a Window for a pointer it meets. The boolean is ignored,
		/// so this path gets the same toggle-reference setup as New.
		/// </summary>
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
			// ConvertToString can give null, which matches the nullable return when the window has
			// no title.
			return result.ConvertToString();
		}

		public void Destroy()
		{
			Gtk.Internal.Window.Destroy(this.Handle.DangerousGetHandle());
		}

		public Gtk.Widget? GetChild()
		{
			var result = Gtk.Internal.Window.GetChild(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(result, false);
		}

		public void SetChild(Gtk.Widget? child)
		{
			// A null child is passed as a zero pointer, which clears the window's child.
			Gtk.Internal.Window.SetChild(this.Handle.DangerousGetHandle(), child is null ? System.IntPtr.Zero : child.Handle.DangerousGetHandle());
		}

		public Gtk.WindowGroup GetGroup()
		{
			var result = Gtk.Internal.Window.GetGroup(this.Handle.DangerousGetHandle());
			// WrapHandle is used here rather than WrapNullableHandle, so this expects the native
			// call to return a group; HasGroup is a separate query.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.WindowGroup>(result, false);
		}

		public bool HasGroup()
		{
			return Gtk.Internal.Window.HasGroup(this.Handle.DangerousGetHandle());
		}

		#region Native

		public Gsk.Renderer GetRenderer()
		{
			// The Native interface functions take the same window pointer, because Window
			// implements Gtk.Native.
			var result = Gtk.Internal.Native.GetRenderer(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapHandle<Gsk.Renderer>(result, false);
		}

		public Gdk.Surface? GetSurface()
		{
			var result = Gtk.Internal.Native.GetSurface(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gdk.Surface>(result, false);
		}

		/// <summary>
		/// Native code writes both offsets directly into the caller's out variables.
		/// </summary>
		public void GetSurfaceTransform(out double x, out double y)
		{
			Gtk.Internal.Native.GetSurfaceTransform(this.Handle.DangerousGetHandle(), out x, out y);
		}

		public void Realize()
		{
			Gtk.Internal.Native.Realize(this.Handle.DangerousGetHandle());
		}

		public void Unrealize()
		{
			Gtk.Internal.Native.Unrealize(this.Handle.DangerousGetHandle());
		}

		#endregion

		public void Present()
		{
			Gtk.Internal.Window.Present(this.Handle.DangerousGetHandle());
		}

		public void SetDefaultSize(int width, int height)
		{
			Gtk.Internal.Window.SetDefaultSize(this.Handle.DangerousGetHandle(), width, height);
		}

		public void SetTitle(string? title)
		{
			// The using declaration frees the native UTF-8 copy of the title when the method ends,
			// after SetTitle has returned.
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
