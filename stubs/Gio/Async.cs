// Stand-in for the Gio binding package: GAsyncResult, GCancellable and the callback that
// finishes an asynchronous call.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public delegate void AsyncReadyCallback(GObject.Object? sourceObject, AsyncResult res);

    public interface AsyncResult : GLib.IHandle
    {
    }

    /// <summary>
    /// The GAsyncResult that a callback gets; it is valid only during the callback.
    /// </summary>
    public class AsyncResultHelper : AsyncResult
    {
        public GObject.Internal.ObjectHandle Handle { get; }

        public AsyncResultHelper(IntPtr ptr)
        {
            Handle = new GObject.Internal.ObjectHandle(ptr);
        }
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
                    managedCallback(GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(source, false), new AsyncResultHelper(res));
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
