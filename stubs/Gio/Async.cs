// Stand-in for the Gio binding package: GAsyncResult, GCancellable and the callback that
// finishes an asynchronous call.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public delegate void AsyncReadyCallback(GObject.Object? sourceObject, AsyncResult res);

    /// <summary>
    /// The class behind AsyncResult for the result that a callback gets.
    /// </summary>
    public class AsyncResultHelper : GObject.Object, AsyncResult
    {
        protected internal AsyncResultHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    public class Cancellable : GObject.Object
    {
        protected internal Cancellable(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_cancellable_get_type();

        [DllImport("Gio")] private static extern nuint g_cancellable_get_type();
    }
}

namespace Gio.Internal
{
    public delegate void AsyncReadyCallback(IntPtr sourceObject, IntPtr res, IntPtr data);

    /// <summary>
    /// Keeps itself alive until native code calls it once.
    /// </summary>
    public class AsyncReadyCallbackAsyncHandler
    {
        private readonly Gio.AsyncReadyCallback managedCallback;
        private GCHandle gch;
        public AsyncReadyCallback NativeCallback;

        public AsyncReadyCallbackAsyncHandler(Gio.AsyncReadyCallback managed)
        {
            managedCallback = managed;
            gch = GCHandle.Alloc(this);
            NativeCallback = (source, res, _) =>
            {
                try
                {
                    managedCallback(GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(source, false), GObject.Internal.InstanceWrapper.WrapHandle<AsyncResultHelper>(res, false));
                }
                catch (Exception e)
                {
                    GLib.UnhandledException.Raise(e);
                }
                gch.Free();
            };
        }
    }
}
