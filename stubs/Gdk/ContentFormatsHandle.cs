// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): handles of GdkContentFormats.
using System;
using System.Runtime.InteropServices;

namespace Gdk.Internal
{
    public abstract class ContentFormatsHandle : SafeHandle
    {
        protected ContentFormatsHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class ContentFormatsUnownedHandle : ContentFormatsHandle
    {
        public ContentFormatsUnownedHandle() : base(false) { }

        public ContentFormatsUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
