using System;
using System.Linq;
using static GLib.AbiStructExtension;

#nullable enable

namespace Gtk
{
    /// <summary>
    /// <para>
    /// Controller to handle events from pads.
    /// </para>
    /// <para>
    /// Pads are the buttons, rings and strips found on drawing tablets. This
    /// controller maps them to actions of an action group. The actions get the
    /// value of the pad feature as a parameter of type G_VARIANT_TYPE_DOUBLE.
    /// </para>
    /// <para>
    /// Actions are added with <see cref="SetAction" /> or several at once with
    /// <see cref="SetActionEntries" />.
    /// </para>
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.PadControllerHandle>]
    public class PadController : Gtk.EventController, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Creates a new <see cref="Gtk.PadController" />.
        /// </summary>
        /// <returns><para>A new <see cref="Gtk.PadController" />.</para></returns>
        public static Gtk.PadController New(Gio.ActionGroup group, Gdk.Device pad)
        {
            // A null group or pad is passed to the native constructor as a zero pointer rather
            // than being rejected here; the cast to GObject.Object reaches the handle of an
            // interface-typed group.
            var result = Gtk.Internal.PadController.New((((GObject.Object)group) is null) ? IntPtr.Zero : ((GObject.Object)group).Handle.DangerousGetHandle(), (pad is null) ? IntPtr.Zero : pad.Handle.DangerousGetHandle());
            // The native constructor returns a new reference, so the wrapper is created owning it
            // and releases it when disposed.
            return CreateIntern(result, true);
        }
        
        /// <summary>
        /// Wraps an existing handle; whether the native reference is released later depends on the
        /// ownsHandle flag the handle was built with.
        /// </summary>
        public PadController(Gtk.Internal.PadControllerHandle handle) : base(handle)
        {
        }
        
        /// <summary>
        /// Builds a new native instance of this GType from property/value pairs, for example
        /// "action-group" and "pad", before the handle reaches the base class.
        /// </summary>
        public PadController(params GObject.ConstructArgument[] constructArguments) : this (Gtk.Internal.PadControllerHandle.For<Gtk.PadController>(constructArguments))
        {
        }
        
        public static new GObject.Type GetGType() => Gtk.Internal.PadController.GetGType();
        
        /// <summary>
        /// Used by the instance wrapper to materialize a managed object for a native pointer of
        /// this type, passing the caller's ownership choice through unchanged.
        /// </summary>
        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle)
        ;
        
        private static Gtk.PadController CreateIntern(IntPtr handle, bool ownsHandle) => new Gtk.PadController(new Gtk.Internal.PadControllerHandle(handle, ownsHandle))
        ;
        
        /// <summary>
        /// Adds an individual action to @self.
        /// </summary>
        /// <param name="type">A <see href="gtk4-enum-PadActionType.html">Gtk.PadActionType</see></param>
        /// <param name="index">Index of the button, ring or strip</param>
        /// <param name="mode">A mode number</param>
        /// <param name="label">A human readable description of the action</param>
        /// <param name="actionName">Name of the action</param>
        public void SetAction(Gtk.PadActionType type, int index, int mode, string label, string actionName)
        {
            // Both strings are marshalled to UTF-8 copies that stay alive only until the method
            // returns, so the native call must complete within this scope.
            using var labelOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(label);
            using var actionNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(actionName);
            Gtk.Internal.PadController.SetAction(Handle.DangerousGetHandle(), type, index, mode, labelOwnedHandle, actionNameOwnedHandle);
        }
        
        /// <summary>
        /// Adds action entries to @self.
        /// </summary>
        /// <param name="entries">entries describing the available
        /// actions of this pad</param>
        public void SetActionEntries(Gtk.PadActionEntry[] entries)
        {
            // The entry array is converted into a native block here; its length is taken from the
            // managed array, so an empty array passes zero entries.
            var entriesOwnedHandle = Gtk.Internal.PadActionEntryArrayOwnedHandle.Create(entries);
            var nEntries = entries.Length;
            Gtk.Internal.PadController.SetActionEntries(Handle.DangerousGetHandle(), entriesOwnedHandle, nEntries);
        }
        
        /// <summary>
        /// The action group containing the actions.
        /// </summary>
        public Gio.ActionGroup ActionGroup
        {
            get
            {
                // Reads the GObject "action-group" property on each access instead of caching, so
                // the result always reflects the native object.
                return ActionGroupPropertyDefinition.Get(this);
            }
        }
        
        /// <summary>
        /// The pad associated with the controller.
        /// </summary>
        public Gdk.Device Pad
        {
            get
            {
                // Reads the GObject "pad" property from the native object on every access.
                return PadPropertyDefinition.Get(this);
            }
        }
        
        public static readonly GObject.Property<Gio.ActionGroup, Gtk.PadController> ActionGroupPropertyDefinition = new GObject.Property<Gio.ActionGroup, Gtk.PadController>("action-group", "ActionGroup");
        
        public static readonly GObject.Property<Gdk.Device, Gtk.PadController> PadPropertyDefinition = new GObject.Property<Gdk.Device, Gtk.PadController>("pad", "Pad");
        
    }
}
