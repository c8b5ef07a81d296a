// Stand-in for the GObject binding package: GCallback, the function pointer that type-erased
// callbacks pass, and the handler that keeps a managed one callable.
using System;
using System.Runtime.InteropServices;

namespace GObject
{
    /// <summary>
    /// A callback that native code calls through a GCallback; arguments it is given are not read.
    /// </summary>
    public delegate void Callback();
}

namespace GObject.Internal
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void Callback();

    /// <summary>
    /// The GCHandle is never freed, so the native callback stays valid for the rest of the
    /// process.
    /// </summary>
    public class CallbackForeverHandler
    {
        private readonly GObject.Callback managedCallback;
        private GCHandle gch;

        public Callback NativeCallback;

        public CallbackForeverHandler(GObject.Callback managed)
        {
            managedCallback = managed;
            gch = GCHandle.Alloc(this);
            NativeCallback = () =>
            {
                try
                {
                    managedCallback();
                }
                catch (Exception e)
                {
                    GLib.UnhandledException.Raise(e);
                }
            };
        }
    }
}
