// Stand-in for the GLib binding package: the interface of wrappers over boxed records.
using System;

namespace GLib
{
    public interface BoxedRecord
    {
        IntPtr GetHandle();
    }
}
