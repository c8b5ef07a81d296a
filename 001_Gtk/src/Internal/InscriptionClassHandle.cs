using System;
using System.Runtime.InteropServices;

namespace Gtk.Internal
{
	/// <summary>
	///Handle representing a native struct 'GtkInscriptionClass'
	/// </summary>
	public abstract class InscriptionClassHandle : SafeHandle
	{
		/// <summary>
		///Whether the  handle is INVALID
		/// </summary>
		public sealed override bool IsInvalid {
			// Only zero is invalid. Instances start at IntPtr.Zero until a pointer is set.
			get { return handle == IntPtr.Zero; }
		}
		
		/// <summary>
		///Constructor invoked by a generated derived class. DO NOT CALL.
		/// </summary>
		protected InscriptionClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		///Returns the struct field #Gtk.InscriptionClass.parent_class
		/// </summary>
		/// <returns>a pointer to the <see cref="Gtk.Internal.WidgetClassData" /></returns>
		public WidgetClassData GetParentClass()
		{
			// Reading through a closed or zero pointer would touch invalid memory, so fail first
			// with InvalidOperationException.
			if (IsClosed || IsInvalid)
				throw new System.InvalidOperationException("Handle is closed or invalid");
			// Marshals the whole InscriptionClassData struct from the pointer and returns only its
			// ParentClass field.
			return System.Runtime.InteropServices.Marshal.PtrToStructure<InscriptionClassData>(handle).ParentClass;
		}
		
		
		
		/// <summary>
		///Checks if two handle instances are equal
		/// </summary>
		/// <returns>If <see langword="true" />, this handle is the same as the <paramref name="other" /> handle.</returns>
		/// <param name="other">Handle to compare to</param>
		public bool Equals(InscriptionClassHandle other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Equal when both wrap the same native pointer, even if they are different wrapper
			// objects.
			return handle.Equals(other.handle);
		}
		/// <summary>
		///Checks if two handle objects are equal
		/// </summary>
		/// <returns>If <see langword="true" />, this handle is the same as the <paramref name="obj" /> handle.</returns>
		/// <param name="obj">Handle to compare to</param>
		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;
			var handle = obj as InscriptionClassHandle;
			return handle != null && Equals(handle);
		}
		/// <summary>
		///The hash of the  handle
		/// </summary>
		/// <returns>The hash</returns>
		public override int GetHashCode()
		{
			return handle.GetHashCode();
		}
	}
}
