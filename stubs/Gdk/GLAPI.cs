// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkGLAPI (GTK 4.12).
namespace Gdk
{
    [System.Flags]
    public enum GLAPI : uint
    {
        None = 0,
        Gl = 1,
        Gles = 2
    }
}
