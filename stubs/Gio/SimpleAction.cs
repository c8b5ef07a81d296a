// Stand-in for the Gio binding package: GSimpleAction over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    /// <summary>
    /// Only stateless actions can be made here; GIO also offers stateful actions through
    /// g_simple_action_new_stateful and a change-state signal, which this stub lacks.
    /// </summary>
    public class SimpleAction : GObject.Object, Action
    {
        protected internal SimpleAction(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_simple_action_get_type();

        /// <summary>
        /// An action without a parameter when parameterType is null.
        /// </summary>
        public static SimpleAction New(string name, GLib.VariantType? parameterType)
        {
            return new SimpleAction(g_simple_action_new(name, parameterType?.Handle ?? IntPtr.Zero), true);
        }

        public static readonly GObject.Signal<SimpleAction, ActivateSignalArgs> ActivateSignal = new("activate", "OnActivate");

        public event GObject.SignalHandler<SimpleAction, ActivateSignalArgs> OnActivate
        {
            add => ActivateSignal.Connect(this, value);
            remove => ActivateSignal.Disconnect(this, value);
        }

        public sealed class ActivateSignalArgs : GObject.SignalArgs
        {
            /// <summary>
            /// The activation's parameter, which the emission owns; null for none.
            /// </summary>
            public GLib.Variant? Parameter
            {
                get
                {
                    IntPtr ptr = Extract<IntPtr>(Args[1]);
                    return ptr == IntPtr.Zero ? null : new GLib.Variant(new GLib.Internal.VariantUnownedHandle(ptr));
                }
            }
        }

        [DllImport("Gio")] private static extern nuint g_simple_action_get_type();
        [DllImport("Gio")] private static extern IntPtr g_simple_action_new(string name, IntPtr parameterType);
    }
}
