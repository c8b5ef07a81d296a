// Stand-in for the Pango binding package: PangoEllipsizeMode.
namespace Pango
{
    public enum EllipsizeMode
    {
        None = 0,
        Start = 1,
        Middle = 2,
        End = 3
    }
}
