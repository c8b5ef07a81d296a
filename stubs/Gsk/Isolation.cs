// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskIsolation (GTK 4.22).
namespace Gsk
{
    [System.Flags]
    public enum Isolation : uint
    {
        None = 0,
        Background = 1,
        CopyPaste = 2
    }
}
