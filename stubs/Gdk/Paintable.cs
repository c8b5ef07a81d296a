// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the GdkPaintable interface.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public interface Paintable : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => PaintableHelper.GetGType();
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
