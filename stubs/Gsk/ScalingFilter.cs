// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskScalingFilter.
namespace Gsk
{
    public enum ScalingFilter
    {
        Linear = 0,
        Nearest = 1,
        Trilinear = 2
    }
}
