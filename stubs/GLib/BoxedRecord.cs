// Stand-in for the GLib binding package: the interface of wrappers over boxed records.
using System;

namespace GLib
{
    /// <summary>
    /// A managed wrapper over a boxed native record.
    /// </summary>
    public interface BoxedRecord
    {
        IntPtr GetHandle();
    }
}
