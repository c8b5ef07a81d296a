using System;
using System.Runtime.InteropServices;

namespace Gtk.Internal
{
	/// <summary>
	///Handle representing an allocated native array of <see cref="Gtk.Internal.IMMulticontextClass" />
	/// structs.
	/// </summary>
	public abstract class IMMulticontextClassArrayHandle : SafeHandle
	{
		/// <summary>
		///Whether the  handle is INVALID
		/// </summary>
		public sealed override bool IsInvalid {
			// Only a zero pointer counts as invalid. SafeHandle skips ReleaseHandle for such
			// handles, and the constructor starts every instance here.
			get { return handle == IntPtr.Zero; }
		}
		
		/// <summary>
		///Constructor invoked by a generated derived class. DO NOT CALL.
		/// </summary>
		protected IMMulticontextClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
	}
}
