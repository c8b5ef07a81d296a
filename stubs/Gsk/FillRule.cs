// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskFillRule (GTK 4.14).
namespace Gsk
{
    public enum FillRule
    {
        Winding = 0,
        EvenOdd = 1
    }
}
