using System;
using System.Runtime.InteropServices;

namespace Gtk.Internal
{
	/// <summary>
	///Handle representing an allocated native array of <see cref="Gtk.Internal.InscriptionClass" />
	/// structs.
	/// </summary>
	public abstract class InscriptionClassArrayHandle : SafeHandle
	{
		/// <summary>
		///Whether the  handle is INVALID
		/// </summary>
		public sealed override bool IsInvalid {
			// Only zero counts as invalid. Each instance begins at IntPtr.Zero, so SafeHandle will
			// not release it until a pointer is set.
			get { return handle == IntPtr.Zero; }
		}
		
		/// <summary>
		///Constructor invoked by a generated derived class. DO NOT CALL.
		/// </summary>
		protected InscriptionClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
	}
}
