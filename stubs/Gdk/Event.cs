// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): a GdkEvent that native code
// handed over and keeps.
using System;

namespace Gdk
{
    public class Event
    {
        public IntPtr Handle { get; }

        public Event(IntPtr handle)
        {
            Handle = handle;
        }
    }
}
