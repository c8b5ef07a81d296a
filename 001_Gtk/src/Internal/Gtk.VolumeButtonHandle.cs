/*
 * Types volume button pointers as a ScaleButtonHandle subclass, and each constructor passes its
 * arguments unchanged to the matching base constructor without adding behaviour.
 */
namespace Gtk.Internal
{
    using System;
    using static GLib.AbiStructExtension;
    
    #region Class: VolumeButtonHandle
    public class VolumeButtonHandle
        : ScaleButtonHandle
    {
        #region Constructors
        public VolumeButtonHandle(IntPtr handle)
            : base(handle)
        {
        }
        public VolumeButtonHandle(IntPtr handle, bool ownsHandle)
            : base(handle, ownsHandle)
        {
        }
        #endregion
    }
    #endregion
}
