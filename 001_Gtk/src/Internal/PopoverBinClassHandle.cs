/*
 * Base handle for a native PopoverBinClassData struct. GetParentClass marshals the full struct
 * from native memory on every call and returns its ParentClass field. Equals and GetHashCode both
 * use the raw pointer, so two handles over one address compare equal whatever their ownership.
 */
namespace Gtk.Internal
{
    using System;
    using System.Runtime.InteropServices;

	public abstract class PopoverBinClassHandle : System.Runtime.InteropServices.SafeHandle
	{
		public sealed override bool IsInvalid { get { return handle == IntPtr.Zero; } }

        protected PopoverBinClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
        }
        
        public Gtk.Internal.WidgetClassData GetParentClass()
        {
            // Refuses to read once the handle is closed or while its pointer is zero.
            if (IsClosed || IsInvalid)
                throw new System.InvalidOperationException("Handle is closed or invalid");
            var data = System.Runtime.InteropServices.Marshal.PtrToStructure<Gtk.Internal.PopoverBinClassData>(handle);
            return data.ParentClass;
        }

        #region Equality operators
        public bool Equals (PopoverBinClassHandle other)
        {
        	if(other is null)
        		return false;
			// With no overloaded operator, == compares references, which handles the case where a
			// handle is compared with itself.
			if(this == other)
				return true;
			return handle.Equals (other.handle);
        }

        /// <summary>
        /// A non-PopoverBinClassHandle argument casts to null, so the typed overload returns false.
        /// </summary>
        public override bool Equals (object obj)
        {
        	if(this == obj)
				return true;
            return Equals (obj as PopoverBinClassHandle);
        }
        
        /// <summary>
        /// Hashing the pointer keeps equal handles in the same bucket.
        /// </summary>
        public override int GetHashCode ()
        {
        	return handle.GetHashCode ();
        }
        #endregion
	}
}
