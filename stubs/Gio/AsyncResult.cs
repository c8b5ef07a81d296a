// Stand-in for the Gio binding package: GAsyncResult, the result that an async call hands to its
// callback.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface AsyncResult : GObject.NativeObject, GLib.IHandle
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => g_async_result_get_type();

        [DllImport("Gio")] private static extern nuint g_async_result_get_type();
    }
}
