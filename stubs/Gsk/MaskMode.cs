// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskMaskMode (GTK 4.10).
namespace Gsk
{
    public enum MaskMode
    {
        Alpha = 0,
        InvertedAlpha = 1,
        Luminance = 2,
        InvertedLuminance = 3
    }
}
