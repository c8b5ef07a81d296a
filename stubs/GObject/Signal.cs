// Stand-in for the GObject binding package: managed handlers connected to native signals
// through closures whose marshaller hands the signal's arguments to the handler.
using System;
using System.Runtime.InteropServices;

namespace GObject
{
    public delegate void SignalHandler<TSender>(TSender sender, EventArgs args);

    public delegate void SignalHandler<TSender, TSignalArgs>(TSender sender, TSignalArgs args) where TSignalArgs : SignalArgs;

    public delegate TReturn ReturningSignalHandler<TSender, TSignalArgs, TReturn>(TSender sender, TSignalArgs args) where TSignalArgs : SignalArgs;

    public delegate TReturn ReturningSignalHandler<TSender, TReturn>(TSender sender, EventArgs args);

    /// <summary>
    /// The native arguments of one emission; Args[0] is the emitting instance.
    /// </summary>
    public class SignalArgs : EventArgs
    {
        public Value[] Args { get; internal set; } = Array.Empty<Value>();

        public static T Extract<T>(Value value) => value.Extract<T>();
    }

    public class Signal<TSender> where TSender : NativeObject
    {
        public string UnmanagedName { get; }
        public string ManagedName { get; }

        public Signal(string unmanagedName, string managedName)
        {
            UnmanagedName = unmanagedName;
            ManagedName = managedName;
        }

        public void Connect(TSender o, SignalHandler<TSender> action, bool after = false, string? detail = null)
        {
            Closures.Connect((Object)(object)o, UnmanagedName, detail, action, after, (_, _) => action(o, EventArgs.Empty));
        }

        public void Disconnect(TSender o, SignalHandler<TSender> action) => ((Object)(object)o).RemoveHandler(UnmanagedName, action);
    }

    /// <summary>
    /// TSender is a wrapper class or an interface that wrappers implement (Gio.ListModel).
    /// </summary>
    public class Signal<TSender, TSignalArgs> where TSignalArgs : SignalArgs, new()
    {
        public string UnmanagedName { get; }
        public string ManagedName { get; }

        public Signal(string unmanagedName, string managedName)
        {
            UnmanagedName = unmanagedName;
            ManagedName = managedName;
        }

        public void Connect(TSender o, SignalHandler<TSender, TSignalArgs> action, bool after = false, string? detail = null)
        {
            Closures.Connect((Object)(object)o!, UnmanagedName, detail, action, after, (args, _) => action(o, new TSignalArgs { Args = args }));
        }

        public void Disconnect(TSender o, SignalHandler<TSender, TSignalArgs> action) => ((Object)(object)o!).RemoveHandler(UnmanagedName, action);
    }

    public class ReturningSignal<TSender, TSignalArgs, TReturn> where TSender : Object where TSignalArgs : SignalArgs, new()
    {
        public string UnmanagedName { get; }
        public string ManagedName { get; }

        public ReturningSignal(string unmanagedName, string managedName)
        {
            UnmanagedName = unmanagedName;
            ManagedName = managedName;
        }

        public void Connect(TSender o, ReturningSignalHandler<TSender, TSignalArgs, TReturn> action, bool after = false, string? detail = null)
        {
            Closures.Connect(o, UnmanagedName, detail, action, after,
                (args, result) => result?.Set(action(o, new TSignalArgs { Args = args })));
        }

        public void Disconnect(TSender o, ReturningSignalHandler<TSender, TSignalArgs, TReturn> action) => o.RemoveHandler(UnmanagedName, action);
    }

    public class ReturningSignal<TSender, TReturn> where TSender : Object
    {
        public string UnmanagedName { get; }
        public string ManagedName { get; }

        public ReturningSignal(string unmanagedName, string managedName)
        {
            UnmanagedName = unmanagedName;
            ManagedName = managedName;
        }

        public void Connect(TSender o, ReturningSignalHandler<TSender, TReturn> action, bool after = false, string? detail = null)
        {
            Closures.Connect(o, UnmanagedName, detail, action, after, (_, result) => result?.Set(action(o, EventArgs.Empty)));
        }

        public void Disconnect(TSender o, ReturningSignalHandler<TSender, TReturn> action) => o.RemoveHandler(UnmanagedName, action);
    }

    /// <summary>
    /// GClosures that call a managed callback with the emission's arguments and its return
    /// value, if the signal has one.
    /// </summary>
    internal static class Closures
    {
        private delegate void MarshalFunc(IntPtr closure, IntPtr returnValue, uint count, IntPtr values, IntPtr hint, IntPtr data);
        private delegate void NotifyFunc(IntPtr data, IntPtr closure);

        private static readonly MarshalFunc Marshaller = OnMarshal;
        private static readonly NotifyFunc Invalidated = OnInvalidate;

        internal static void Connect(Object o, string signal, string? detail, Delegate handler, bool after, Action<Value[], Value?> callback)
        {
            IntPtr data = GCHandle.ToIntPtr(GCHandle.Alloc(callback));
            // GClosure is a 4-byte bit field, then the marshal, data and notifiers pointers.
            IntPtr closure = g_closure_new_simple((uint)(4 * IntPtr.Size), data);
            g_closure_set_marshal(closure, Marshaller);
            g_closure_add_invalidate_notifier(closure, data, Invalidated);
            string name = detail == null ? signal : $"{signal}::{detail}";
            ulong id = g_signal_connect_closure(o.Handle, name, closure, after);
            if (id == 0)
            {
                throw new ArgumentException($"{Internal.Object.TypeOf(o.Handle)} has no signal {name}");
            }
            o.AddHandler(signal, handler, id);
        }

        internal static void Disconnect(IntPtr instance, ulong id) => g_signal_handler_disconnect(instance, id);

        private static void OnMarshal(IntPtr closure, IntPtr returnValue, uint count, IntPtr values, IntPtr hint, IntPtr data)
        {
            try
            {
                var callback = (Action<Value[], Value?>)GCHandle.FromIntPtr(Marshal.ReadIntPtr(closure, 2 * IntPtr.Size)).Target!;
                var args = new Value[count];
                for (int i = 0; i < count; i++)
                {
                    args[i] = new Value(new Internal.ValueUnownedHandle(values + i * Value.Size));
                }
                callback(args, returnValue == IntPtr.Zero ? null : new Value(new Internal.ValueUnownedHandle(returnValue)));
            }
            catch (Exception e)
            {
                GLib.UnhandledException.Raise(e);
            }
        }

        private static void OnInvalidate(IntPtr data, IntPtr closure) => GCHandle.FromIntPtr(data).Free();

        [DllImport("GObject")] private static extern IntPtr g_closure_new_simple(uint size, IntPtr data);
        [DllImport("GObject")] private static extern void g_closure_set_marshal(IntPtr closure, MarshalFunc marshal);
        [DllImport("GObject")] private static extern void g_closure_add_invalidate_notifier(IntPtr closure, IntPtr data, NotifyFunc notify);
        [DllImport("GObject")] private static extern ulong g_signal_connect_closure(IntPtr instance, string signal, IntPtr closure, bool after);
        [DllImport("GObject")] private static extern void g_signal_handler_disconnect(IntPtr instance, ulong id);
    }

    /// <summary>
    /// A managed property of a wrapper class over the native property that it names.
    /// </summary>
    public class Property<T, TObject>
    {
        public string UnmanagedName { get; }
        public string ManagedName { get; }

        public Property(string unmanagedName, string managedName)
        {
            UnmanagedName = unmanagedName;
            ManagedName = managedName;
        }

        /// <summary>
        /// o is a GObject.Object, or an interface that one implements.
        /// </summary>
        public T Get(TObject o) => ((Object)(object)o!).GetProperty<T>(UnmanagedName);

        public void Set(TObject o, T value) => ((Object)(object)o!).SetProperty(UnmanagedName, value);
    }
}
