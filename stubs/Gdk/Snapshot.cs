// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the GdkSnapshot base class of
// GtkSnapshot.
using System;

namespace Gdk
{
    public class Snapshot : GObject.Object
    {
        protected internal Snapshot(Internal.SnapshotHandle handle) : base(handle) { }

        protected Snapshot(GObject.CreationData data) : base(data) { }
    }
}

namespace Gdk.Internal
{
    public class SnapshotHandle : GObject.Internal.ObjectHandle
    {
        public SnapshotHandle(IntPtr handle) : base(handle) { }

        public SnapshotHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) { }
    }
}
