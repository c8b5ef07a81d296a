// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkDragCancelReason.
namespace Gdk
{
    public enum DragCancelReason
    {
        NoTarget = 0,
        UserCancelled = 1,
        Error = 2
    }
}
