namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Static entry points for the native popover bin. Most of them are marked 4.22.
    /// </summary>
    public class PopoverBin 
    {
        /// <summary>Get the GType for this class</summary>
        /// <returns>The GType</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_get_type")]
        public static extern unsafe nuint GetGType();


        /// <summary>
        /// Gets the child widget of @self.
        /// </summary>
        /// <param name="self"> a `GtkPopoverBin`</param>
        /// <returns> The child widget of @self</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_get_child")]
        [VersionAttribute("4.22")]
        public static extern unsafe System.IntPtr GetChild(System.IntPtr self);
        
        /// <summary>
        /// The gboolean return marshals as a 4-byte integer into bool.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_get_handle_input")]
        public static extern unsafe bool GetHandleInput(System.IntPtr self);
        /// <summary>
        /// The menu model comes back as a raw nint with no wrapping, so reference handling is the
        /// caller's.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_get_menu_model")]
        [VersionAttribute("4.22")]
        public static extern unsafe nint GetMenuModel(System.IntPtr self);
        
        /// <summary>
        /// Gets the `GtkPopover` associated with @self.
        /// </summary>
        /// <param name="self"> a `GtkPopoverBin`</param>
        /// <returns> The popover of @self</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_get_popover")]
        [VersionAttribute("4.22")]
        public static extern unsafe System.IntPtr GetPopover(System.IntPtr self);

        /// <summary>Pops @self down.</summary>
        /// <param name="self">a `GtkPopoverBin`</param>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_popdown")]
        [VersionAttribute("4.22")]
        public static extern unsafe void Popdown(System.IntPtr self);
        
        /// <summary>Pops @self up.</summary>
        /// <param name="self">a `GtkPopoverBin`</param>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_popup")]
        [VersionAttribute("4.22")]
        public static extern unsafe void Popup(System.IntPtr self);
        
        /// <summary>
        /// Entries marked 4.22 are absent from older native libraries and throw
        /// EntryPointNotFoundException on first call.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_set_child")]
        [VersionAttribute("4.22")]
        public static extern unsafe void SetChild(System.IntPtr self, System.IntPtr child);
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_set_handle_input")]
        [VersionAttribute("4.22")]
        public static extern unsafe void SetHandleInput(System.IntPtr self, bool handleInput);
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_set_menu_model")]
        [VersionAttribute("4.22")]
        public static extern unsafe void SetMenuModel(System.IntPtr self, nint model);
        /// <summary>
        /// The popover is passed as a plain nint value.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_set_popover")]
        [VersionAttribute("4.22")]
        public static extern unsafe void SetPopover(System.IntPtr self, nint popover);
        
        /// <summary>
        /// Creates a new `GtkPopoverBin`
        /// </summary>
        /// <returns> the newly created `GtkPopoverBin`</returns>
        [DllImport("Gtk", EntryPoint = "gtk_popover_bin_new")]
        [VersionAttribute("4.22")]
        public static extern unsafe System.IntPtr New();

        /// <summary>
        /// This is the only instance member, since the type is used through its static externs.
        /// </summary>
        public PopoverBin() {}
    }
}
