// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the GdkGLContext object.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class GLContext : GObject.Object
    {
        protected internal GLContext(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_gl_context_get_type();

        /// <summary>
        /// The OpenGL version of the realized context.
        /// </summary>
        public void GetVersion(out int major, out int minor) => gdk_gl_context_get_version(Handle, out major, out minor);

        [DllImport("Gdk")] private static extern nuint gdk_gl_context_get_type();
        [DllImport("Gdk")] private static extern void gdk_gl_context_get_version(IntPtr context, out int major, out int minor);
    }
}
