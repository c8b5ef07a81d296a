using static Gtk.Module;

namespace Gtk
{
    /// <summary>
    /// Implementers expose their renderer and surface. GetSurface gives null until the native is
    /// realized, so callers must check it.
    /// </summary>
    public interface Native : GObject.NativeObject, GObject.GTypeProvider
    {
        /// <summary>
        /// Returns the renderer that is used for this native, the one its
        /// contents are rendered to.
        /// </summary>
        Gsk.Renderer GetRenderer();

        /// <summary>
        /// Returns the surface of this native, or null if it is
        /// not realized.
        /// </summary>
        Gdk.Surface? GetSurface();

        /// <summary>
        /// Retrieves the surface transform of this native.
        /// </summary>
        /// <param name="x">
        /// An out parameter
        /// </param>
        /// <param name="y">
        /// An out parameter
        /// </param>
        void GetSurfaceTransform(out double x, out double y);

        /// <summary>
        /// Realizes a native.
        /// 
        /// This is called when the native instance is created internally,
        /// and is rarely needed to be called by application code.
        /// </summary>
        void Realize();

        /// <summary>
        /// Unrealizes a native.
        /// 
        /// This is called when the native instance is destroyed internally,
        /// and is rarely needed to be called by application code.
        /// </summary>
        void Unrealize();

        /// <summary>
        /// The type is supplied statically from the native side, so implementers do not provide
        /// their own.
        /// </summary>
        static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.Native.GetGType();
    }
}
