// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskPorterDuff (GTK 4.22).
namespace Gsk
{
    public enum PorterDuff
    {
        Source = 0,
        Dest = 1,
        SourceOverDest = 2,
        DestOverSource = 3,
        SourceInDest = 4,
        DestInSource = 5,
        SourceOutDest = 6,
        DestOutSource = 7,
        SourceAtopDest = 8,
        DestAtopSource = 9,
        Xor = 10,
        Clear = 11
    }
}
