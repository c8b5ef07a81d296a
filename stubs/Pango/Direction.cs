// Stand-in for the Pango binding package: PangoDirection.
namespace Pango
{
    public enum Direction
    {
        Ltr = 0,
        Rtl = 1,
        TtbLtr = 2,
        TtbRtl = 3,
        WeakLtr = 4,
        WeakRtl = 5,
        Neutral = 6
    }
}
