/*
 * Wraps native pointers to the class structure, and to arrays of it, in SafeHandle types that
 * treat a zero pointer as invalid. The class handle copies the structure behind its pointer to
 * return the parent class data, and compares handles by the address they hold.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using static GLib.AbiStructExtension;
    
    #region Class: UriLauncherClassHandle
    public abstract class UriLauncherClassHandle
        : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get {return handle == IntPtr.Zero;}
        }
        
        /// <summary>
        /// Starts at a zero pointer, so the handle stays invalid until a derived type stores a real
        /// one; ownsHandle tells SafeHandle whether to release it.
        /// </summary>
        protected UriLauncherClassHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
        
        public GObject.Internal.ObjectClassData GetParentClass()
        {
            if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
            UriLauncherClassData self = Marshal.PtrToStructure<UriLauncherClassData>(handle);
            return self.ParentClass;
        }
        
        public bool Equals(UriLauncherClassHandle other)
        {
            if (other is null) return false;
            if (this == other) return true;
            // Separate wrapper objects around the same native address compare equal, and
            // GetHashCode hashes that same pointer so the two stay consistent.
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            return obj is UriLauncherClassHandle other && Equals(other);
        }
        
        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
    #endregion
    
    #region Class: UriLauncherClassArrayHandle
    public abstract class UriLauncherClassArrayHandle
        : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get {return handle == IntPtr.Zero;}
        }
        
        protected UriLauncherClassArrayHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
    #endregion
}
