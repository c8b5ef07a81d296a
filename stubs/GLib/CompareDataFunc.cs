// Stand-in for the GLib binding package: GCompareDataFunc, and the handler that keeps a managed
// compare function alive until GLib calls its destroy notify.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    /// <summary>
    /// Negative if a sorts before b, zero if they are equal, positive if a sorts after b.
    /// </summary>
    public delegate int CompareDataFunc(IntPtr a, IntPtr b);
}

namespace GLib.Internal
{
    public delegate int CompareDataFunc(IntPtr a, IntPtr b, IntPtr userData);

    /// <summary>
    /// Lives until the native side calls DestroyNotify: the handler holds a GC handle to itself
    /// that the notify frees.
    /// </summary>
    public sealed class CompareDataFuncNotifiedHandler
    {
        private readonly GLib.CompareDataFunc managedCallback;
        private GCHandle gch;

        public CompareDataFunc NativeCallback { get; }
        public DestroyNotify DestroyNotify { get; }

        public CompareDataFuncNotifiedHandler(GLib.CompareDataFunc managed)
        {
            managedCallback = managed;
            NativeCallback = (a, b, _) =>
            {
                try
                {
                    return managedCallback(a, b);
                }
                catch (Exception e)
                {
                    UnhandledException.Raise(e);
                    return 0;
                }
            };
            DestroyNotify = _ => gch.Free();
            gch = GCHandle.Alloc(this);
        }
    }
}
