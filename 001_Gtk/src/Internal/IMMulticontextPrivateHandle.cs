using System;
using System.Runtime.InteropServices;

namespace Gtk.Internal
{
	/// <summary>
	///Handle representing a native struct 'GtkIMMulticontextPrivate'
	/// </summary>
	public abstract class IMMulticontextPrivateHandle : SafeHandle
	{
		/// <summary>
		///Whether the  handle is INVALID
		/// </summary>
		public sealed override bool IsInvalid {
			// Only zero is invalid. The constructor passes IntPtr.Zero, so an instance stays
			// invalid until a pointer is set.
			get { return handle == IntPtr.Zero; }
		}
		
		/// <summary>
		///Constructor invoked by a generated derived class. DO NOT CALL.
		/// </summary>
		protected IMMulticontextPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		///No owned version exists. This method will always throw.
		/// </summary>
		/// <returns>Never returns.</returns>
		/// <exception cref="System.NotSupportedException">You cannot create an owned handle</exception>
		public IMMulticontextPrivateOwnedHandle OwnedCopy()
		{
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}
		/// <summary>
		///No unowned version exists. This method will always throw.
		/// </summary>
		/// <returns>Never returns.</returns>
		/// <exception cref="System.NotSupportedException">You cannot create an unowned handle</exception>
		public IMMulticontextPrivateUnownedHandle UnownedCopy()
		{
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}
		
		
		
		/// <summary>
		///Checks if two handle instances are equal
		/// </summary>
		/// <returns>If <see langword="true" />, this handle is the same as the <paramref name="other" /> handle.</returns>
		/// <param name="other">Handle to compare to</param>
		public bool Equals(IMMulticontextPrivateHandle other)
		{
			// This is a reference comparison, because SafeHandle defines no == overload, so it
			// cannot recurse into Equals.
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Two distinct wrappers around the same native pointer compare equal, whatever their
			// ownership or closed state.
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
			// The local named handle hides the field. Null and objects of other types yield false.
			var handle = obj as IMMulticontextPrivateHandle;
			return handle != null && Equals(handle);
		}
		/// <summary>
		///The hash of the  handle
		/// </summary>
		/// <returns>The hash</returns>
		public override int GetHashCode()
		{
			// Hashing the pointer keeps this consistent with Equals, since equal pointers give
			// equal hashes.
			return handle.GetHashCode();
		}
	}
}
