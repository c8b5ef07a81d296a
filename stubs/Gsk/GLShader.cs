// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): the GskGLShader object.
using System;

namespace Gsk
{
    public class GLShader : GObject.Object
    {
        protected internal GLShader(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }
}
