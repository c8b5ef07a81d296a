// Stand-in for the Pango binding package: PangoWrapMode.
namespace Pango
{
    public enum WrapMode
    {
        Word = 0,
        Char = 1,
        WordChar = 2
    }
}
