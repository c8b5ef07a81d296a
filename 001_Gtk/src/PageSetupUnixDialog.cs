using System;
using System.Linq;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;

#nullable enable

namespace Gtk
{
    /// <summary>
    /// <para>
    /// <see cref="Gtk.PageSetupUnixDialog" /> is unavailable on the Windows and Quartz
    /// backends.
    /// </para>
    /// <para>
    /// <see cref="Gtk.PageSetupUnixDialog" /> is a dialog for choosing the page size,
    /// orientation and margins, for platforms which have no native page setup dialog.
    /// The chosen values are available as a <see cref="Gtk.PageSetup" />.
    /// </para>
    /// </summary>
    [System.Runtime.Versioning.UnsupportedOSPlatform("Windows")]
    [GObject.HandleAttribute<Gtk.Internal.PageSetupUnixDialogHandle>]
    public class PageSetupUnixDialog : Gtk.Dialog, Accessible, GObject.NativeObject, GObject.GTypeProvider, IDisposable, Buildable, ConstraintTarget, Native, Root, ShortcutManager, GObject.InstanceFactory
    {
        /// <summary>
        /// Creates a new <see cref="Gtk.PageSetupUnixDialog" />.
        /// </summary>
        /// <param name="title">the title of the dialog</param>
        /// <param name="parent">the transient parent of the dialog</param>
        /// <returns>
        /// <para>
        /// the new <see cref="Gtk.PageSetupUnixDialog" /> object
        /// </para>
        /// </returns>
        public static Gtk.PageSetupUnixDialog New(string? title, Gtk.Window parent)
        {
            // A null title is allowed and passed as a null pointer; the parent may also be null
            // and becomes a zero pointer.
            using var titleOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(title);
            var result = Gtk.Internal.PageSetupUnixDialog.New(titleOwnedHandle, (parent is null) ? IntPtr.Zero : parent.Handle.DangerousGetHandle());
            // Created with ownsHandle false because a new toplevel window is held by the toolkit's
            // own window list instead of being a plain reference returned to the caller.
            return CreateIntern(result, false);
        }
        
        public PageSetupUnixDialog(Gtk.Internal.PageSetupUnixDialogHandle handle) : base(handle)
        {
        }
        
        public PageSetupUnixDialog(params GObject.ConstructArgument[] constructArguments) : this (Gtk.Internal.PageSetupUnixDialogHandle.For<Gtk.PageSetupUnixDialog>(constructArguments))
        {
        }
        
        public static new GObject.Type GetGType() => Gtk.Internal.PageSetupUnixDialog.GetGType();
        
        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle)
        ;
        
        private static Gtk.PageSetupUnixDialog CreateIntern(IntPtr handle, bool ownsHandle) => new Gtk.PageSetupUnixDialog(new Gtk.Internal.PageSetupUnixDialogHandle(handle, ownsHandle))
        ;
        
        /// <summary>
        /// Requests the user's attention on a specific event.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function interrupts assistive technologies by emitting some amount of
        /// audio output, visual output describing the event, or both.
        /// </para>
        /// </remarks>
        /// <param name="message">an announcement message, as UTF-8 string</param>
        /// <param name="priority">the priority of the announcement</param>
        [VersionAttribute("4.14")]
        public void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
        {
            using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
            // Dispatches through the Accessible interface on the dialog's own handle; this is only
            // meaningful on runtimes providing that call.
            Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), messageOwnedHandle, priority);
        }
        
        /// <summary>
        /// Retrieves the accessible parent of @self.
        /// </summary>
        /// <returns>
        /// <para>
        /// a <see cref="Gtk.Accessible" />, or <c>null</c> at the root.
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new Gtk.Accessible? GetAccessibleParent()
        {
            // The parent is returned as a new reference, so it is wrapped as owned; a null pointer
            // yields null.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle()), true);
        }
        
        /// <summary>
        /// Retrieves the accessible role of an accessible object.
        /// </summary>
        /// <returns>
        /// <para>
        /// an <see cref="Gtk.AccessibleRole" />
        /// </para>
        /// </returns>
        public new Gtk.AccessibleRole GetAccessibleRole()
        {
            return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Gets the <see cref="Gtk.ATContext" /> for the given <see cref="Gtk.Accessible" />.
        /// </summary>
        /// <returns>
        /// <para>
        /// The ATContext, or <c>null</c>
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new Gtk.ATContext? GetAtContext()
        {
            // Wrapped as owned; WrapHandle does not accept a null pointer.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle()), true);
        }
        
        /// <summary>
        /// Queries the coordinates and dimensions of this accessible
        /// </summary>
        /// <remarks>
        /// <para>
        /// This functions queries the current bounds for the accessible, which are
        /// relative to the accessible's surface.
        /// </para>
        /// </remarks>
        /// <param name="x">
        /// <para>
        /// coordinate of the top-left corner of the accessible
        /// </para>
        /// </param>
        /// <param name="y">
        /// <para>
        /// coordinate of the top-left corner of the accessible
        /// </para>
        /// </param>
        /// <param name="width">
        /// <para>
        /// width of the accessible
        /// </para>
        /// </param>
        /// <param name="height">
        /// <para>
        /// height of the accessible
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// <c>true</c> if the accessible has stable bounds, and <c>false</c> otherwise.
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new bool GetBounds(out int x, out int y, out int width, out int height)
        {
            return Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle(), out x, out y, out width, out height);
        }
        
        /// <summary>
        /// Retrieves the first child of an accessible object.
        /// </summary>
        /// <returns>
        /// <para>
        /// a <see cref="Gtk.Accessible" />
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new Gtk.Accessible? GetFirstAccessibleChild()
        {
            // The child comes back as a new reference and is wrapped as owned, or null when there
            // is no child.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle()), true);
        }
        
        /// <summary>
        /// Retrieves the next accessible sibling of an accessible object.
        /// </summary>
        /// <returns>
        /// <para>
        /// a <see cref="Gtk.Accessible" />
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new Gtk.Accessible? GetNextAccessibleSibling()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle()), true);
        }
        
        /// <summary>
        /// Retrieves the platform state of the accessible.
        /// </summary>
        /// <param name="state">the platform state to check</param>
        /// <returns>
        /// <para>
        /// <c>true</c> if the platform state is set, and <c>false</c> otherwise.
        /// </para>
        /// </returns>
        [VersionAttribute("4.10")]
        public new bool GetPlatformState(Gtk.AccessiblePlatformState state)
        {
            return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle(), state);
        }
        
        /// <summary>
        /// Resets the accessible property to its default value.
        /// </summary>
        /// <param name="property">a <see cref="Gtk.AccessibleProperty" />
        /// </param>
        public new void ResetProperty(Gtk.AccessibleProperty property)
        {
            Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle(), property);
        }
        
        /// <summary>
        /// Resets the accessible relation to its default value.
        /// </summary>
        /// <param name="relation">a <see cref="Gtk.AccessibleRelation" />
        /// </param>
        public new void ResetRelation(Gtk.AccessibleRelation relation)
        {
            Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle(), relation);
        }
        
        /// <summary>
        /// Resets the accessible state to its default value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is meant for state enumerations that represent tri-state values
        /// where one of the values is set to <c>false</c>, like <see href="gtk4-enum-AccessibleState.html#GTK_ACCESSIBLE_STATE_PRESSED">Gtk.AccessibleState.Pressed</see>
        /// or <see href="gtk4-enum-AccessibleState.html#GTK_ACCESSIBLE_STATE_SELECTED">Gtk.AccessibleState.Selected</see>. Setting a tri-state
        /// value to <c>false</c> is different than resetting the state.
        /// </para>
        /// </remarks>
        /// <param name="state">a <see cref="Gtk.AccessibleState" />
        /// </param>
        public new void ResetState(Gtk.AccessibleState state)
        {
            Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle(), state);
        }
        
        /// <summary>
        /// Sets the parent and sibling of an accessible object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is meant to be used by accessible implementations that are
        /// not part of the widget hierarchy, and but act as a logical bridge between
        /// widgets. For instance, if a widget creates an object that holds metadata
        /// for each child, and you want that object to implement the <see cref="Gtk.Accessible" />
        /// interface, you will use this function to ensure that the parent of each
        /// child widget is the metadata object, and the parent of each metadata
        /// object is the container widget.
        /// </para>
        /// </remarks>
        /// <param name="parent">the parent of the accessible object</param>
        /// <param name="nextSibling">the sibling of the accessible object</param>
        [VersionAttribute("4.10")]
        public new void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)
        {
            // Null parent or sibling is passed as a zero pointer, which clears that link on the
            // native side.
            Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), (((GObject.Object) parent) is null) ? IntPtr.Zero : ((GObject.Object) parent).Handle.DangerousGetHandle(), (((GObject.Object) nextSibling) is null) ? IntPtr.Zero : ((GObject.Object) nextSibling).Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Updates the next accessible sibling.
        /// </summary>
        /// <remarks>
        /// <para>
        /// That might be useful when a related <see cref="Gtk.Accessible" /> is inserted or removed.
        /// </para>
        /// </remarks>
        /// <param name="newSibling">the new next accessible sibling to set</param>
        [VersionAttribute("4.10")]
        public new void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
        {
            // A null sibling is passed as zero, marking this accessible as having no next sibling.
            Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle(), (((GObject.Object) newSibling) is null) ? IntPtr.Zero : ((GObject.Object) newSibling).Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Updates a platform state on an accessible.
        /// </summary>
        /// <param name="state">platform state that changed</param>
        [VersionAttribute("4.18")]
        public new void UpdatePlatformState(Gtk.AccessiblePlatformState state)
        {
            Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle(), state);
        }
        
        /// <summary>
        /// Retrieves the ID of a <c>GtkBuildable</c> object.
        /// </summary>
        /// <returns>
        /// <para>
        /// the ID of this buildable
        /// </para>
        /// </returns>
        public new string GetBuildableId()
        {
            // The ID string is borrowed from the native object and converted to a managed string;
            // the native memory is not freed here.
            return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle()).ConvertToString()!;
        }
        
        /// <summary>
        /// Retrieves the <see cref="Gsk.Renderer" /> instance used by @self.
        /// </summary>
        /// <returns>
        /// <para>
        /// the renderer for the native
        /// </para>
        /// </returns>
        public new Gsk.Renderer? GetRenderer()
        {
            // Borrowed reference: wrapped with ownership false so the renderer is not released by
            // the wrapper.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gsk.Renderer>(Gtk.Internal.Native.GetRenderer(Handle.DangerousGetHandle()), false);
        }
        
        /// <summary>
        /// Returns the surface of a <see cref="Gtk.Native" />.
        /// </summary>
        /// <returns>
        /// <para>
        /// the surface of @self
        /// </para>
        /// </returns>
        public new Gdk.Surface? GetSurface()
        {
            // The surface is borrowed, and is null before the dialog is realized.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gdk.Surface>(Gtk.Internal.Native.GetSurface(Handle.DangerousGetHandle()), false);
        }
        
        /// <summary>
        /// Retrieves the surface transform of a <see cref="Gtk.Native" />.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is the position of the surface origin in the coordinate system
        /// of the <see cref="Gtk.Native" />. In other words, the decorations offset.
        /// </para>
        /// <para>
        /// You should rarely need to use this function.
        /// </para>
        /// </remarks>
        /// <param name="x">return location for the x coordinate</param>
        /// <param name="y">return location for the y coodinate</param>
        public new void GetSurfaceTransform(out double x, out double y)
        {
            Gtk.Internal.Native.GetSurfaceTransform(Handle.DangerousGetHandle(), out x, out y);
        }
        
        public new void Realize()
        {
            // Creates the native surface for this window; no ownership changes hands.
            Gtk.Internal.Native.Realize(Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Unrealizes @self.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This should not be called by application code
        /// </para>
        /// </remarks>
        public new void Unrealize()
        {
            Gtk.Internal.Native.Unrealize(Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Returns the display that this <see cref="Gtk.Root" /> widget is located on.
        /// </summary>
        /// <returns>
        /// <para>
        /// the display of @root
        /// </para>
        /// </returns>
        public new Gdk.Display GetDisplay()
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gdk.Display>(Gtk.Internal.Root.GetDisplay(Handle.DangerousGetHandle()), false);
        }
        
        /// <summary>
        /// Explicit interface implementation; the returned focus widget is borrowed and may be null
        /// despite the non-nullable signature.
        /// </summary>
        Widget Root.GetFocus()
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Widget>(Gtk.Internal.Root.GetFocus(Handle.DangerousGetHandle()), false)!;
        }
        
        void Root.SetFocus(Widget focus)
        {
            // Passing null clears the focus by sending a zero pointer.
            Gtk.Internal.Root.SetFocus(Handle.DangerousGetHandle(), (focus is null) ? IntPtr.Zero : focus.Handle.DangerousGetHandle());
        }
        
        public new Gtk.AccessibleRole AccessibleRole
        {
            get
            {
                // The getter asks the native accessible directly, while the setter goes through
                // the GObject property so notifications are emitted.
                return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
            }
            set
            {
                Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
            }
        }
        
        /// <summary>
        /// Gets the currently selected page setup from the dialog.
        /// </summary>
        /// <returns>
        /// <para>
        /// the currently selected page setup
        /// </para>
        /// </returns>
        public Gtk.PageSetup GetPageSetup()
        {
            // The page setup is borrowed from the dialog, so it is wrapped without ownership and
            // reflects the dialog's current selection.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.PageSetup>(Gtk.Internal.PageSetupUnixDialog.GetPageSetup(Handle.DangerousGetHandle()), false);
        }
        
        /// <summary>
        /// Gets the currently selected print settings from the dialog.
        /// </summary>
        /// <returns>
        /// <para>
        /// the currently selected print settings
        /// </para>
        /// </returns>
        public Gtk.PrintSettings? GetPrintSettings()
        {
            // Borrowed and possibly null when no print settings have been set.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.PrintSettings>(Gtk.Internal.PageSetupUnixDialog.GetPrintSettings(Handle.DangerousGetHandle()), false);
        }
        
        /// <summary>
        /// Sets the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="pageSetup">a <see cref="Gtk.PageSetup" /></param>
        public void SetPageSetup(Gtk.PageSetup pageSetup)
        {
            // Passes the page setup by handle; a null argument fails here when the handle is read,
            // before the native call.
            Gtk.Internal.PageSetupUnixDialog.SetPageSetup(Handle.DangerousGetHandle(), pageSetup.Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Sets the <see cref="Gtk.PrintSettings" />.
        /// </summary>
        /// <param name="printSettings">a <see cref="Gtk.PrintSettings" /></param>
        public void SetPrintSettings(Gtk.PrintSettings printSettings)
        {
            // A null print settings value becomes a zero pointer rather than being dereferenced.
            Gtk.Internal.PageSetupUnixDialog.SetPrintSettings(Handle.DangerousGetHandle(), (printSettings is null) ? IntPtr.Zero : printSettings.Handle.DangerousGetHandle());
        }
    }
}
