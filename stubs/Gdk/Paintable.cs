// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the GdkPaintable interface and
// its intrinsic size.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public interface Paintable : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => gdk_paintable_get_type();

        /// <summary>
        /// The native object; every class implementing Paintable is a GObject.Object.
        /// </summary>
        GObject.Internal.ObjectHandle Handle { get; }

        /// <summary>
        /// The width the paintable would like to be shown at, 0 if it has none.
        /// </summary>
        int GetIntrinsicWidth() => gdk_paintable_get_intrinsic_width(Handle);

        int GetIntrinsicHeight() => gdk_paintable_get_intrinsic_height(Handle);

        [DllImport("Gdk")] private static extern nuint gdk_paintable_get_type();
        [DllImport("Gdk")] private static extern int gdk_paintable_get_intrinsic_width(IntPtr paintable);
        [DllImport("Gdk")] private static extern int gdk_paintable_get_intrinsic_height(IntPtr paintable);
    }

    /// <summary>
    /// The class behind Paintable for any native GdkPaintable.
    /// </summary>
    public class PaintableHelper : GObject.Object, Paintable
    {
        protected internal PaintableHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_paintable_get_type();

        [DllImport("Gdk")] private static extern nuint gdk_paintable_get_type();
    }
}
