// Stand-in for the GLib binding package: the interfaces of wrappers over boxed records and of
// objects that have a native handle.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public interface BoxedRecord
    {
        IntPtr GetHandle();
    }

    public interface IHandle
    {
        GObject.Internal.ObjectHandle Handle { get; }
    }
}
