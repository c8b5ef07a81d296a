/*
 * Base handle for one no-selection class struct: it reads the GObject parent-class part by
 * marshalling the whole struct, and compares handles only by the pointer they hold.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public abstract class NoSelectionClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get { return handle == IntPtr.Zero; }
		}

		protected NoSelectionClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle) {}

		public GObject.Internal.ObjectClassData GetParentClass()
		{
			// Reading through a closed or zero pointer would touch freed or missing memory, so
			// both cases throw before any marshalling.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<NoSelectionClassData>(handle);
			return data.ParentClass;
		}

		public bool Equals(NoSelectionClassHandle other)
		{
			if (other == null) return false;
			// Equality ignores ownership, so an owned and an unowned handle over one address
			// compare equal.
			if (this == other) return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			return Equals (obj as NoSelectionClassHandle);
		}

		public override int GetHashCode ()
		{
			return handle.GetHashCode ();
		}
	}
}
