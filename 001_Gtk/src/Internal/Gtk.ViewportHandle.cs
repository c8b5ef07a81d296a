/*
 * Types viewport widget pointers as a WidgetHandle subclass, and each constructor passes its
 * arguments unchanged to the matching base constructor.
 */
namespace Gtk.Internal
{
    using System;
    using static GLib.AbiStructExtension;
    
    #region Class: ViewportHandle
    public class ViewportHandle
        : WidgetHandle
    {
        #region Constructors
        public ViewportHandle(IntPtr handle)
            : base(handle)
        {
        }
        public ViewportHandle(IntPtr handle, bool ownsHandle)
            : base(handle, ownsHandle)
        {
        }
        #endregion
    }
    #endregion
}
