/*
 * P/Invoke bindings for the Gtk native interface: the type id, finding the native that belongs to
 * a surface, reading its renderer and surface, and realizing or unrealizing it.
 */
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class Native {
		[DllImport("Gtk", EntryPoint = "gtk_native_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_native_get_for_surface")]
		public static extern nint GetForSurface(nint surface);

		[DllImport("Gtk", EntryPoint = "gtk_native_get_renderer")]
		public static extern nint GetRenderer(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_get_surface")]
		public static extern nint GetSurface(nint self);

		/// <summary>
		/// The native writes the x and y of its surface transform into the two out parameters
		/// rather than returning a value.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_native_get_surface_transform")]
		public static extern void GetSurfaceTransform(nint self, out double x, out double y);

		[DllImport("Gtk", EntryPoint = "gtk_native_realize")]
		public static extern void Realize(nint self);

		[DllImport("Gtk", EntryPoint = "gtk_native_unrealize")]
		public static extern void Unrealize(nint self);
	}
}
