namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Static entry points for the native picture widget. Every method takes the raw instance
    /// pointer as self.
    /// </summary>
    public class Picture 
    {
        /// <summary>Get the GType for this class</summary>
        /// <returns>The GType</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_type")]
        public static extern unsafe nuint GetGType();


        /// <summary>
        /// Gets the alternative textual description of the `GtkPicture`.
        /// 
        /// The returned string is 0-terminated.
        /// </summary>
        /// <returns> the alternative text of the picture, or <c>null</c> if the area is empty and no alternative text has been defined</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_alternative_text")]
        public static extern unsafe GLib.Internal.NullableUtf8StringUnownedHandle GetAlternativeText(System.IntPtr self);
        
        /// <summary>
        /// Returns whether the `GtkPicture` respects its contents' size.
        /// </summary>
        /// <returns> <c>true</c> if the picture can be made smaller than its contents</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_can_shrink")]
        public static extern unsafe bool GetCanShrink(System.IntPtr self);
        
        /// <summary>Retrieves the contents fit property</summary>
        /// <param name="self">The picture instance</param>
        /// <returns>The ContentFit property</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_content_fit")]
        [VersionAttribute("4.8")]
        public static extern unsafe Gtk.ContentFit GetContentFit(System.IntPtr self);

        
        /// <summary>
        /// Gets the `GFile` being displayed by the `GtkPicture`.
        /// </summary>
        /// <returns> The file displayed by the picture</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_file")]
        public static extern unsafe System.IntPtr GetFile(System.IntPtr self);
        
        /// <summary>
        /// Marked 4.22 like its setter. On an older native library the export is absent, and the
        /// first call throws EntryPointNotFoundException.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_isolate_contents")]
        [VersionAttribute("4.22")]
        public static extern unsafe bool GetIsolateContents(System.IntPtr self);
        
        /// <summary>
        /// A bool return marshals by default as a 4-byte integer, which matches the native
        /// gboolean.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_keep_aspect_ratio")]
        public static extern unsafe bool GetKeepAspectRatio(System.IntPtr self);

        /// <summary>
        /// Gets the `GdkPaintable` being displayed by the `GtkPicture`.
        /// </summary>
        /// <returns> The displayed paintable</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_get_paintable")]
        public static extern unsafe System.IntPtr GetPaintable(System.IntPtr self);


        /// <summary>
        /// The nullable UTF-8 handle lets a caller pass no text at all.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_alternative_text")]
        public static extern unsafe void SetAlternativeText(System.IntPtr self, GLib.Internal.NullableUtf8StringHandle alternativeText);
        
        /// <summary>
        /// If set to <c>true</c>, the picture can be made smaller than its contents.
        /// 
        /// In that case, the picture will be scaled down, but retain its
        /// aspect ratio.
        /// 
        /// If the contents provide their own minimum size, the picture
        /// will not be allowed to shrink past that size.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_can_shrink")]
        public static extern unsafe void SetCanShrink(System.IntPtr self, bool canShrink);
        
        /// <summary>Sets the contents fit property</summary>
        /// <param name="self">The picture instance</param>
        /// <param name="contentFit">The ContentFit property</param>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_content_fit")]
        [VersionAttribute("4.8")]
        public static extern unsafe void SetContentFit(System.IntPtr self, Gtk.ContentFit contentFit);
        
        /// <summary>
        /// An nint argument passes the pointer value unchanged, so reference handling stays with
        /// the caller.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_file")]
        public static extern unsafe void SetFile(System.IntPtr self, nint file);
        /// <summary>
        /// The filename goes through the platform string handle, not UTF-8, because file names
        /// follow the platform encoding.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_filename")]
        public static extern unsafe void SetFilename(System.IntPtr self, GLib.Internal.NullablePlatformStringHandle filename);
        /// <summary>
        /// Needs 4.22 at runtime. Older libraries fail here with EntryPointNotFoundException.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_isolate_contents")]
        [VersionAttribute("4.22")]
        public static extern unsafe void SetIsolateContents(System.IntPtr self, bool isolateContents);
        /// <summary>
        /// A bool argument marshals as a 4-byte integer, which matches gboolean.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_keep_aspect_ratio")]
        public static extern unsafe void SetKeepAspectRatio(System.IntPtr self, bool keepAspectRatio);
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_paintable")]
        public static extern unsafe void SetPaintable(System.IntPtr self, System.IntPtr paintable);
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_pixbuf")]
        public static extern unsafe void SetPixbuf(System.IntPtr self, System.IntPtr pixbuf);
        /// <summary>
        /// Unlike a filename, a resource path is marshalled as UTF-8.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_set_resource")]
        public static extern unsafe void SetResource(System.IntPtr self, GLib.Internal.NullableUtf8StringHandle resourcePath);
        
        /// <summary>
        /// Creates a new empty `GtkPicture` widget.
        /// </summary>
        /// <returns> a newly created `GtkPicture` widget</returns>
        [DllImport("Gtk", EntryPoint = "gtk_picture_new")]
        public static extern unsafe System.IntPtr New();
        
        /// <summary>
        /// The New* entry points return a raw pointer, and wrapping it is left to the caller.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_picture_new_for_file")]
        public static extern unsafe System.IntPtr NewForFile(nint file);
        [DllImport("Gtk", EntryPoint = "gtk_picture_new_for_filename")]
        public static extern unsafe System.IntPtr NewForFilename(GLib.Internal.NullablePlatformStringHandle filename);
        [DllImport("Gtk", EntryPoint = "gtk_picture_new_for_paintable")]
        public static extern unsafe System.IntPtr NewForPaintable(System.IntPtr paintable);
        [DllImport("Gtk", EntryPoint = "gtk_picture_new_for_pixbuf")]
        public static extern unsafe System.IntPtr NewForPixbuf(System.IntPtr pixbuf);
        [DllImport("Gtk", EntryPoint = "gtk_picture_new_for_resource")]
        public static extern unsafe System.IntPtr NewForResource(GLib.Internal.NullableUtf8StringHandle resourcePath);

        /// <summary>
        /// This is the only instance member, since the type is used through its static externs.
        /// </summary>
        public Picture() {}
    }
}
