namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base for handles to one native PasswordEntryBufferClassData struct.
	/// A zero pointer counts as invalid.
	/// </summary>
	public abstract class PasswordEntryBufferClassHandle : SafeHandle {
		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected PasswordEntryBufferClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

	/// <summary>
	/// Borrowed pointer that this handle never frees.
	/// </summary>
	public class PasswordEntryBufferClassUnownedHandle : PasswordEntryBufferClassHandle {
		public PasswordEntryBufferClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the struct's bytes into a GLib block that the owned handle frees.
		/// </summary>
		public PasswordEntryBufferClassOwnedHandle Copy()
		{
			var size = Marshal.SizeOf<PasswordEntryBufferClassData>();
			return new PasswordEntryBufferClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public class PasswordEntryBufferClassOwnedHandle : PasswordEntryBufferClassHandle {
		public PasswordEntryBufferClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
