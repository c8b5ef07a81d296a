using System;
using System.Runtime.InteropServices;

namespace Gtk.Internal
{
	/// <summary>
	///Handle representing a native struct 'GtkKeyvalTriggerClass'
	/// </summary>
	public abstract class KeyvalTriggerClassHandle : SafeHandle
	{
		/// <summary>
		///Whether the  handle is INVALID
		/// </summary>
		public sealed override bool IsInvalid {
			// Only zero is invalid, and the sealed override keeps derived handles from changing
			// that rule.
			get { return handle == IntPtr.Zero; }
		}
		
		/// <summary>
		///Constructor invoked by a generated derived class. DO NOT CALL.
		/// </summary>
		protected KeyvalTriggerClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
		
		/// <summary>
		///No owned version exists. This method will always throw.
		/// </summary>
		/// <returns>Never returns.</returns>
		/// <exception cref="System.NotSupportedException">You cannot create an owned handle</exception>
		public KeyvalTriggerClassOwnedHandle OwnedCopy()
		{
			// Both copy methods throw unconditionally, so code needing a second reference has to
			// keep using this handle.
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}
		/// <summary>
		///No unowned version exists. This method will always throw.
		/// </summary>
		/// <returns>Never returns.</returns>
		/// <exception cref="System.NotSupportedException">You cannot create an unowned handle</exception>
		public KeyvalTriggerClassUnownedHandle UnownedCopy()
		{
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}
		
		
		
		/// <summary>
		///Checks if two handle instances are equal
		/// </summary>
		/// <returns>If <see langword="true" />, this handle is the same as the <paramref name="other" /> handle.</returns>
		/// <param name="other">Handle to compare to</param>
		public bool Equals(KeyvalTriggerClassHandle other)
		{
			// This is a reference comparison, because SafeHandle has no == overload, so it does
			// not recurse into Equals.
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Compares pointer values only. Ownership and closed state are ignored.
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
			// Null and any object that is not a KeyvalTriggerClassHandle compare unequal.
			var handle = obj as KeyvalTriggerClassHandle;
			return handle != null && Equals(handle);
		}
		/// <summary>
		///The hash of the  handle
		/// </summary>
		/// <returns>The hash</returns>
		public override int GetHashCode()
		{
			// The same pointer gives the same hash, consistent with Equals.
			return handle.GetHashCode();
		}
	}
}
