// Stand-in for the Pango binding package: PangoTabArray, tab stops, and its handles.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class TabArray
    {
        public Internal.TabArrayHandle Handle { get; }

        public TabArray(Internal.TabArrayHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Pango.Internal
{
    public abstract class TabArrayHandle : SafeHandle
    {
        protected TabArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class TabArrayOwnedHandle : TabArrayHandle
    {
        public TabArrayOwnedHandle() : base(true) { }

        public TabArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            pango_tab_array_free(handle);
            return true;
        }

        [DllImport("Pango")] private static extern void pango_tab_array_free(IntPtr tabArray);
    }

    public class TabArrayUnownedHandle : TabArrayHandle
    {
        public static readonly TabArrayUnownedHandle NullHandle = new();

        public TabArrayUnownedHandle() : base(false) { }

        public TabArrayUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
