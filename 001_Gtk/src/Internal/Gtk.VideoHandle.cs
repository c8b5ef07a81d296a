/*
 * Gives the video widget a typed handle built on WidgetHandle, and wraps pointers to its class
 * structure and to arrays of it in SafeHandle types where a zero pointer is invalid. The class
 * handle copies the structure at its pointer to return the widget class data it holds as its
 * parent, and treats handles holding the same address as equal.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using static GLib.AbiStructExtension;
    
    #region Class: VideoHandle
    public class VideoHandle
        : WidgetHandle
    {
        #region Constructors
        /// <summary>
        /// Only the constructor with an ownership flag is offered, and it passes the pointer and
        /// the flag unchanged to WidgetHandle.
        /// </summary>
        public VideoHandle(IntPtr handle, bool ownsHandle)
            : base(handle, ownsHandle)
        {
        }
        #endregion
    }
    #endregion
    
    #region Class: VideoClassHandle
    public abstract class VideoClassHandle
        : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get {return handle == IntPtr.Zero;}
        }
        
        protected VideoClassHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
        
        public WidgetClassData GetParentClass()
        {
            // Throws instead of reading memory through a closed or zero pointer.
            if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
            VideoClassData self = Marshal.PtrToStructure<VideoClassData>(handle);
            return self.ParentClass;
        }
        
        public bool Equals(VideoClassHandle other)
        {
            if (other is null) return false;
            if (this == other) return true;
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            return obj is VideoClassHandle other && Equals(other);
        }
        
        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
    #endregion
    
    #region Class: VideoClassArrayHandle
    public abstract class VideoClassArrayHandle
        : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get {return handle == IntPtr.Zero;}
        }
        
        protected VideoClassArrayHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
    #endregion
}
