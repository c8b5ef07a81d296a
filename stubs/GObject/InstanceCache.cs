// Stand-in for the GObject binding package: the managed wrapper of each native object, kept
// alive through a toggle reference as long as native code holds the object too.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public static class InstanceCache
    {
        private sealed class Entry
        {
            public required WeakReference<GObject.Object> Weak;
            public GObject.Object? Strong;
        }

        private delegate void ToggleNotify(IntPtr data, IntPtr obj, bool isLastRef);
        private delegate bool SourceFunc(IntPtr data);

        private static readonly object Lock = new();
        private static readonly Dictionary<IntPtr, Entry> Entries = new();
        private static readonly Dictionary<IntPtr, IntPtr> ByPointer = new();
        private static readonly Queue<Action> Pending = new();
        private static readonly ToggleNotify Notify = OnToggle;
        private static readonly SourceFunc ReleaseCallback = ReleasePending;
        private static long nextId;

        /// <summary>
        /// Adds a toggle reference for obj: while others hold the native object too, the
        /// wrapper is held strongly; while the toggle reference is the last one, only weakly.
        /// </summary>
        public static void AddToggleRef(GObject.Object obj)
        {
            IntPtr ptr = obj.Handle.DangerousGetHandle();
            IntPtr id;
            lock (Lock)
            {
                id = (IntPtr)(++nextId);
                Entries[id] = new Entry { Weak = new WeakReference<GObject.Object>(obj), Strong = obj };
                ByPointer[ptr] = id;
            }
            obj.Handle.ToggleId = id;
            g_object_add_toggle_ref(ptr, Notify, id);
        }

        public static bool TryGetObject(IntPtr ptr, out GObject.Object? obj)
        {
            obj = null;
            lock (Lock)
            {
                return ByPointer.TryGetValue(ptr, out IntPtr id) && Entries[id].Weak.TryGetTarget(out obj);
            }
        }

        private static void OnToggle(IntPtr data, IntPtr obj, bool isLastRef)
        {
            lock (Lock)
            {
                if (Entries.TryGetValue(data, out Entry? entry))
                {
                    entry.Strong = isLastRef ? null : entry.Weak.TryGetTarget(out GObject.Object? target) ? target : null;
                }
            }
        }

        /// <summary>
        /// Drops the toggle reference when the wrapper is disposed or collected: on the thread
        /// that runs GTK at once, from another (the finalizer's) in the main loop.
        /// </summary>
        internal static void RemoveToggleRef(IntPtr ptr, IntPtr id)
        {
            Release(() =>
            {
                lock (Lock)
                {
                    Entries.Remove(id);
                    if (ByPointer.TryGetValue(ptr, out IntPtr current) && current == id)
                    {
                        ByPointer.Remove(ptr);
                    }
                }
                g_object_remove_toggle_ref(ptr, Notify, id);
            });
        }

        /// <summary>
        /// Runs a native release where GTK runs: at once in the thread that is running the main
        /// loop, else (from the finalizer, say) in the main loop's next iteration.
        /// </summary>
        public static void Release(Action release)
        {
            if (g_main_context_is_owner(g_main_context_default()))
            {
                release();
                return;
            }
            lock (Lock)
            {
                Pending.Enqueue(release);
            }
            g_idle_add(ReleaseCallback, IntPtr.Zero);
        }

        private static bool ReleasePending(IntPtr _)
        {
            while (true)
            {
                Action? release;
                lock (Lock)
                {
                    if (!Pending.TryDequeue(out release))
                    {
                        return false;
                    }
                }
                release();
            }
        }

        [DllImport("GObject")]
        private static extern void g_object_add_toggle_ref(IntPtr obj, ToggleNotify notify, IntPtr data);

        [DllImport("GObject")]
        private static extern void g_object_remove_toggle_ref(IntPtr obj, ToggleNotify notify, IntPtr data);

        [DllImport("GLib")]
        private static extern uint g_idle_add(SourceFunc function, IntPtr data);

        [DllImport("GLib")]
        private static extern IntPtr g_main_context_default();

        [DllImport("GLib")]
        private static extern bool g_main_context_is_owner(IntPtr context);
    }
}
