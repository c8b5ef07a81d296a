/*
 * Base handle for a native PopoverClassData struct. Three getters return its ParentClass, Closed
 * and ActivateDefault fields. Each getter first checks that the handle is open and non-zero, then
 * marshals the whole struct from native memory, so every call reflects the native contents at that
 * moment. Equality and hashing go by the raw pointer alone, which makes owned and unowned handles
 * over one address equal.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;

	public abstract class PopoverClassHandle : System.Runtime.InteropServices.SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

        protected PopoverClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }

        public Gtk.Internal.WidgetClassData GetParentClass()
        {
            // Refuses to read through a closed handle or a zero pointer, throwing before any
            // marshalling happens.
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            var data = System.Runtime.InteropServices.Marshal.PtrToStructure<Gtk.Internal.PopoverClassData>(handle);
            return data.ParentClass;
        }

        public Gtk.Internal.PopoverClassData.ClosedCallback GetClosed()
        {
            // The same guard as GetParentClass; Closed is read from a fresh copy of the whole
            // struct.
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            var data = System.Runtime.InteropServices.Marshal.PtrToStructure<Gtk.Internal.PopoverClassData>(handle);
            return data.Closed;
        }

        public Gtk.Internal.PopoverClassData.ActivateDefaultCallback GetActivateDefault()
        {
            // The whole struct is marshalled again just to read the ActivateDefault field.
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            var data = System.Runtime.InteropServices.Marshal.PtrToStructure<Gtk.Internal.PopoverClassData>(handle);
            return data.ActivateDefault;
        }

        #region Equality operators
        public bool Equals (PopoverClassHandle other)
        {
        	if(other is null)
        		return false;
			// Without an overloaded operator, == compares references here, which covers comparing
			// a handle with itself.
			if(this == other)
				return true;
			return handle.Equals (other.handle);
        }

        public override bool Equals (object obj)
        {
        	// Anything that is not a PopoverClassHandle becomes null after the cast, so the result
        	// is false.
        	if(this == obj)
				return true;
            return Equals (obj as PopoverClassHandle);
        }
        
        /// <summary>
        /// Uses the pointer's hash so that handles equal by Equals also hash alike.
        /// </summary>
        public override int GetHashCode ()
        {
        	return handle.GetHashCode ();
        }
        #endregion
	}
}
