namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Static entry points for the native popover. The first parameter is always the popover
    /// pointer.
    /// </summary>
    public class Popover 
    {
        /// <summary>Get the GType for this class</summary>
        /// <returns>The GType</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_type")]
        public static extern unsafe nuint GetGType();

        
        /// <summary>
        /// Returns whether the popover is closed when a click outside the
        /// popover is made.
        /// </summary>
        /// <param name="popover"> a `GtkPopover`</param>
        /// <returns> <c>true</c> if the popover is autohiding</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_autohide")]
        public static extern unsafe bool GetAutohide(System.IntPtr popover);
        
        /// <summary>
        /// Returns wether the popover will close after a modal child is closed.
        /// </summary>
        /// <param name="popover"> a `GtkPopover`</param>
        /// <returns> <c>true</c> if the popover will close after a modal child.</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_cascade_popdown")]
        public static extern unsafe bool GetCascadePopdown(System.IntPtr popover);
        
        /// <summary>
        /// Gets the child widget of @popover.
        /// </summary>
        /// <param name="popover"> a `GtkPopover`</param>
        /// <returns> The child widget of @popover</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_child")]
        public static extern unsafe System.IntPtr GetChild(System.IntPtr popover);
        
        /// <summary>
        /// Returns whether the popover is showing an arrow.
        /// </summary>
        /// <param name="popover"> a `GtkPopover`</param>
        /// <returns> <c>true</c> if the popover will show an arrow</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_has_arrow")]
        public static extern unsafe bool GetHasArrow(System.IntPtr popover);
        
        /// <summary>Gets whether mnemonics are visible.</summary>
        /// <param name="popover">A `GtkPopover`</param>
        /// <returns> Whether mnemonics are currently visible in this popover</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_mnemonics_visible")]
        public static extern unsafe bool GetMnemonicsVisible(System.IntPtr popover);
        
        /// <summary>
        /// The native call writes both offsets through the out parameters.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_offset")]
        public static extern unsafe void GetOffset(System.IntPtr popover, out int xOffset, out int yOffset);
        /// <summary>
        /// The native side fills rect, and the result says whether a target rectangle was set. Read
        /// rect only when it is true.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_pointing_to")]
        public static extern unsafe bool GetPointingTo(System.IntPtr popover, Gdk.Internal.RectangleHandle rect);
        
        /// <summary>
        /// Returns the preferred position of @popover.
        /// </summary>
        /// <param name="popover"> a `GtkPopover`</param>
        /// <returns> The preferred position</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_get_position")]
        public static extern unsafe Gtk.PositionType GetPosition(System.IntPtr popover);

        [DllImport("Gtk", EntryPoint = "gtk_popover_popdown")]
        public static extern unsafe void Popdown(System.IntPtr popover);
        [DllImport("Gtk", EntryPoint = "gtk_popover_popup")]
        public static extern unsafe void Popup(System.IntPtr popover);

        [DllImport("Gtk", EntryPoint = "gtk_popover_present")]
        public static extern unsafe void Present(System.IntPtr popover);
        /// <summary>
        /// A bool argument marshals as a 4-byte integer, which matches gboolean.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_autohide")]
        public static extern unsafe void SetAutohide(System.IntPtr popover, bool autohide);
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_cascade_popdown")]
        public static extern unsafe void SetCascadePopdown(System.IntPtr popover, bool cascadePopdown);

        [DllImport("Gtk", EntryPoint = "gtk_popover_set_child")]
        public static extern unsafe void SetChild(System.IntPtr popover, System.IntPtr child);
        /// <summary>
        /// The widget is passed as an nint value with no reference taken by the binding.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_default_widget")]
        public static extern unsafe void SetDefaultWidget(System.IntPtr popover, nint widget);
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_has_arrow")]
        public static extern unsafe void SetHasArrow(System.IntPtr popover, bool hasArrow);
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_mnemonics_visible")]
        public static extern unsafe void SetMnemonicsVisible(System.IntPtr popover, bool mnemonicsVisible);
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_offset")]
        public static extern unsafe void SetOffset(System.IntPtr popover, int xOffset, int yOffset);
        /// <summary>
        /// The rectangle is passed through its handle, so the handle must stay open for the call.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_set_pointing_to")]
        public static extern unsafe void SetPointingTo(System.IntPtr popover, Gdk.Internal.RectangleHandle rect);

        [DllImport("Gtk", EntryPoint = "gtk_popover_set_position")]
        public static extern unsafe void SetPosition(System.IntPtr popover, Gtk.PositionType position);
        
        /// <summary>
        /// Creates a new popover.
        /// </summary>
        /// <returns> a new `GtkPopover`</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_new")]
        public static extern unsafe System.IntPtr New();

        /// <summary>
        /// This is the only instance member, since the type is used through its static externs.
        /// </summary>
        public Popover() {}
    }
}
