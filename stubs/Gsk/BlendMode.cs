// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskBlendMode.
namespace Gsk
{
    public enum BlendMode
    {
        Default = 0,
        Multiply = 1,
        Screen = 2,
        Overlay = 3,
        Darken = 4,
        Lighten = 5,
        ColorDodge = 6,
        ColorBurn = 7,
        HardLight = 8,
        SoftLight = 9,
        Difference = 10,
        Exclusion = 11,
        Color = 12,
        Hue = 13,
        Saturation = 14,
        Luminosity = 15
    }
}
