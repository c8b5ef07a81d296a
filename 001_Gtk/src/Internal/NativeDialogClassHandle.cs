/*
 * Base handle for one native-dialog class struct. Each getter checks the handle, marshals the
 * entire struct from native memory into a managed copy, and returns one callback field from it:
 * response, show, hide or one of four reserved slots. Equality and hashing use only the raw
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public abstract class NativeDialogClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected NativeDialogClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public NativeDialogClassData.ResponseCallback GetResponse()
		{
			// Reading a closed or zero handle would dereference freed or missing memory, so the
			// check throws before marshalling.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			// The whole struct is marshalled on every call, so the returned delegate reflects the
			// struct as it is at that moment.
			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.Response;
		}

		public NativeDialogClassData.ShowCallback GetShow()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.Show;
		}

		public NativeDialogClassData.HideCallback GetHide()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.Hide;
		}

		/// <summary>
		/// The four reserved slots are read exactly as the named callbacks are.
		/// </summary>
		public NativeDialogClassData.GtkReserved1Callback GetGtkReserved1()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.GtkReserved1;
		}

		public NativeDialogClassData.GtkReserved2Callback GetGtkReserved2()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.GtkReserved2;
		}

		public NativeDialogClassData.GtkReserved3Callback GetGtkReserved3()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.GtkReserved3;
		}

		public NativeDialogClassData.GtkReserved4Callback GetGtkReserved4()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NativeDialogClassData>(handle);
			return data.GtkReserved4;
		}

		public bool Equals(NativeDialogClassHandle other)
		{
			// Two handles are equal when they hold the same pointer, even if one owns the memory
			// and the other does not.
			if (other == null) return false;
			if (this == other) return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			return Equals (obj as NativeDialogClassHandle);
		}

		/// <summary>
		/// Hashing the pointer keeps the hash consistent with pointer-based equality.
		/// </summary>
		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
}
