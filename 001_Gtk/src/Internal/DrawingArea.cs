using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for gtk_drawing_area_* functions; the area argument is the raw
	/// pointer of a live GtkDrawingArea.
	/// </summary>
	public class DrawingArea {
		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The new widget comes with a floating reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_new")]
		public static extern IntPtr New();

		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_get_content_height")]
		public static extern int GetContentHeight(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_get_content_width")]
		public static extern int GetContentWidth(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_set_content_height")]
		public static extern void SetContentHeight(IntPtr self, int height);

		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_set_content_width")]
		public static extern void SetContentWidth(IntPtr self, int width);

		/// <summary>
		/// Native code calls destroy once it drops drawFunc: when another function is set or
		/// the area is finalized.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_drawing_area_set_draw_func")]
		public static extern void SetDrawFunc(IntPtr self, Gtk.Internal.DrawingAreaDrawFunc? drawFunc, IntPtr userData, GLib.Internal.DestroyNotify? destroy);
	}

	public class DrawingAreaHandle : WidgetHandle {
		public DrawingAreaHandle (IntPtr handle) : base (handle) {}
		public DrawingAreaHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties. Like New, it keeps
		/// the widget's floating reference for the parent that takes it.
		/// </summary>
		public static DrawingAreaHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : Gtk.DrawingArea
		{
			var ptr = GObject.Internal.Object.NewWithProperties(GObject.Internal.TypeDictionary.GetGType(typeof(T)), constructArguments);
			return new DrawingAreaHandle(ptr, false);
		}
	}

	/// <summary>
	/// Owns a block of GLib memory that holds a GtkDrawingAreaClass.
	/// </summary>
	public class DrawingAreaClassOwnedHandle : SafeHandle {
		public DrawingAreaClassOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// A zeroed class structure.
		/// </summary>
		public static DrawingAreaClassOwnedHandle Create()
		{
			return new DrawingAreaClassOwnedHandle(GLib.Functions.Malloc((nuint)Marshal.SizeOf<DrawingAreaClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// GtkDrawingAreaClass on 64-bit Linux: the GtkWidgetClass (408 bytes), then the resize slot
	/// and eight padding pointers.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 480)]
	public struct DrawingAreaClassData {
		[FieldOffset(408)]
		public IntPtr Resize;
	}
}
