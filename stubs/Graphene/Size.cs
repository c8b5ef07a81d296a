// Stand-in for the Graphene binding package: graphene_size_t over libgraphene.
using System;
using System.Runtime.InteropServices;

namespace Graphene
{
    public class Size
    {
        public Internal.SizeHandle Handle { get; }

        public Size(Internal.SizeHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A new size of 0 by 0.
        /// </summary>
        public Size() : this(new Internal.SizeOwnedHandle(graphene_size_alloc()))
        {
            graphene_size_init(Handle, 0, 0);
        }

        public Size Init(float width, float height)
        {
            graphene_size_init(Handle, width, height);
            return this;
        }

        [DllImport("Graphene")] private static extern IntPtr graphene_size_alloc();
        [DllImport("Graphene")] private static extern IntPtr graphene_size_init(Internal.SizeHandle s, float width, float height);
    }
}

namespace Graphene.Internal
{
    public abstract class SizeHandle : SafeHandle
    {
        protected SizeHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class SizeOwnedHandle : SizeHandle
    {
        public SizeOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            graphene_size_free(handle);
            return true;
        }

        [DllImport("Graphene")] private static extern void graphene_size_free(IntPtr s);
    }

    public class SizeUnownedHandle : SizeHandle
    {
        public static readonly SizeUnownedHandle NullHandle = new();

        public SizeUnownedHandle() : base(false) { }

        protected override bool ReleaseHandle() => true;
    }
}
