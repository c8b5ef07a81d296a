// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkRectangle
// { int x; int y; int width; int height; } and its handles.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class Rectangle
    {
        public Internal.RectangleHandle Handle { get; }

        public Rectangle(Internal.RectangleHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A zeroed rectangle of its own, for example for a native call to fill in.
        /// </summary>
        public Rectangle() : this(Internal.RectangleOwnedHandle.Create())
        {
        }
    }
}

namespace Gdk.Internal
{
    public abstract class RectangleHandle : SafeHandle
    {
        protected RectangleHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class RectangleOwnedHandle : RectangleHandle
    {
        private const int Size = 4 * sizeof(int);

        public RectangleOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        public static RectangleOwnedHandle Create()
        {
            IntPtr ptr = GLib.Functions.Malloc(Size);
            Marshal.Copy(new byte[Size], 0, ptr, Size);
            return new RectangleOwnedHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    public class RectangleUnownedHandle : RectangleHandle
    {
        public static readonly RectangleUnownedHandle NullHandle = new();

        public RectangleUnownedHandle() : base(false) { }

        public RectangleUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}
