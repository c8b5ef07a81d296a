// Stand-in for the Pango binding package: PangoAttrList, a reference-counted list of text
// attributes, and its handles.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class AttrList
    {
        public Internal.AttrListHandle Handle { get; }

        public AttrList(Internal.AttrListHandle handle)
        {
            Handle = handle;
        }
    }
}

namespace Pango.Internal
{
    public abstract class AttrListHandle : SafeHandle
    {
        protected AttrListHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        [DllImport("Pango")] protected static extern IntPtr pango_attr_list_ref(IntPtr list);
        [DllImport("Pango")] protected static extern void pango_attr_list_unref(IntPtr list);
    }

    public class AttrListOwnedHandle : AttrListHandle
    {
        public AttrListOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            pango_attr_list_unref(handle);
            return true;
        }
    }

    public class AttrListUnownedHandle : AttrListHandle
    {
        public static readonly AttrListUnownedHandle NullHandle = new();

        public AttrListUnownedHandle() : base(false) { }

        public AttrListUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        /// <summary>
        /// A reference of its own to the same list.
        /// </summary>
        public AttrListOwnedHandle OwnedCopy() => new(pango_attr_list_ref(handle));

        protected override bool ReleaseHandle() => true;
    }
}
