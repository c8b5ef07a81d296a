// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkDragAction.
namespace Gdk
{
    [System.Flags]
    public enum DragAction : uint
    {
        Copy = 1,
        Move = 2,
        Link = 4,
        Ask = 8
    }
}
