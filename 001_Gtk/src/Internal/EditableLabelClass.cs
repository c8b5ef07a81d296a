namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	/// <summary>
	/// Holds no members; only the handle types below are used.
	/// </summary>
	public class EditableLabelClass {
	}

	#region Dispose

		/// <summary>
		/// An unowned handle.
		/// </summary>
		/// <remarks>
		/// Use this handle to wrap a pointer you do not own: this means that the memory management of the
		/// containing instance is not responsible for the native memory.
		/// The practical consequence of this is that this handle does <b>not</b> release it referent
		/// when it is disposed.
		/// Use <see cref="UnownedCopy"/> to get a copy of this instance with <see cref="EditableLabelClassOwnedHandle"/> type.
		/// Use <see cref="Copy"/> to get an owned copy of this instance with the same type.
		/// </remarks>
		public class EditableLabelClassUnownedHandle : EditableLabelClassHandle {
			/// <summary>
			/// Lazily cached, so every caller of NullHandle shares one instance.
			/// </summary>
			private static EditableLabelClassUnownedHandle nullHandle;

			/// <summary>
			/// An <see cref="UnownedHandle"/> that wraps a <c>NULL</c> pointer.
			/// </summary>
			public static EditableLabelClassUnownedHandle NullHandle => nullHandle ??= new EditableLabelClassUnownedHandle ();

			/// <summary>
			/// Constructs an <see cref="UnownedHandle"/>.
			/// </summary>
			internal EditableLabelClassUnownedHandle () : base (ownsHandle: false)
			{
			}

			/// <summary>
			/// Constructs an <see cref="UnownedHandle"/> that wraps the given pointer.
			/// </summary>
			public EditableLabelClassUnownedHandle (IntPtr ptr) : base (ownsHandle: false)
			{
				SetHandle (ptr);
			}

			/// <summary>
			///  Makes an owned copy of the handle by calling the <c>&lt;type&gt;_copy()</c> function specific to the current structure.
			/// </summary>
			/// <returns>
			///  An <see cref="EditableLabelClassOwnedHandle"/> that must be freed by its releasing source, not by GC.
			/// </returns>
			public EditableLabelClassOwnedHandle Copy ()
			{
				// The copy size is the managed layout of EditableLabelClassData, so that struct
				// must match the native record.
				var byteSize = Marshal.SizeOf<EditableLabelClassData>();
				// Memdup2 allocates a new block that the owned handle frees with GLib Free.
				return new EditableLabelClassOwnedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) byteSize));
			}

			/// <Docs>The <see cref="Release"/> operation is not supported and always raises an <see cref="Exception"/>.</Docs>
			///
			/// <exception cref="Exception">Always.</exception>
			protected override bool ReleaseHandle ()
			{
				// unowned -> no release here
				throw new Exception ("UnownedHandle must not be freed");
			}
		}

		/// <summary>
		/// An owned handle.
		/// </summary>
		/// <remarks>
		/// Use this handle to wrap a pointer you own: this means that the memory management of the
		/// containing instance is responsible for the native memory.
		/// The practical consequence of this is that this handle <b>does</b> release it referent
		/// when it is disposed.
		/// </remarks>
		public class EditableLabelClassOwnedHandle : EditableLabelClassHandle {
			/// <summary>
			/// Constructs an <see cref="OwnedHandle"/>.
			/// </summary>
			internal EditableLabelClassOwnedHandle () : base (ownsHandle: true)
			{
			}

			/// <summary>
			/// Constructs an <see cref="OwnedHandle"/> that wraps a given pointer.
			/// </summary>
			public EditableLabelClassOwnedHandle (IntPtr ptr) : base (ownsHandle: true)
			{
				SetHandle (ptr);
			}

			/// <summary>
			/// Allocates a new memory block on the heap equal to the data structure associated with this instance.
			/// </summary>
			/// <returns>An <see cref="EditableLabelClassOwnedHandle"/> that references the allocated memory block.</returns>
			/// <remarks>
			/// The caller is responsible of freeing the returned block (when the handle is disposed) and of initializing it:
			/// this constructor always use <c>0</c> as initialization value.
			/// </remarks>
			public static EditableLabelClassOwnedHandle Create ()
			{
				// Allocated with GLib Malloc so that ReleaseHandle can free it with GLib Free.
				var handle = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<EditableLabelClassData> ());
				// Writing default fills the new block with zeros before it is handed out.
				Marshal.StructureToPtr (default (EditableLabelClassData), handle, fDeleteOld: false);
				return new EditableLabelClassOwnedHandle (handle);
			}

			/// <summary>
			/// Copies the contents referenced by this handle into the caller-supplied memory block.
			/// </summary>
			/// <param name="ptr">A pointer the caller has allocated.</param>
			public void CopyTo (IntPtr ptr)
			{
				// The target ptr must have room for a full EditableLabelClassData record.
				Marshal.StructureToPtr (Marshal.PtrToStructure<EditableLabelClassData> (this.handle), ptr, fDeleteOld: false);
			}

			/// <summary>
			///  Makes an unowned copy of the handle by calling the <c>&lt;type&gt;_copy()</c> function specific to the current structure.
			/// </summary>
			/// <remarks>
			/// An unowned handle cannot be copied since it does not keep track of the instance it references.
			/// </remarks>
			/// <returns>
			///  An <see cref="EditableLabelClassUnownedHandle"/> that can outlive the instance used to get its contents.
			/// </returns>
			public EditableLabelClassUnownedHandle UnownedCopy ()
			{
				var byteSize = Marshal.SizeOf<EditableLabelClassData>();
				// The duplicate is wrapped unowned, so nothing here ever frees it.
				return new EditableLabelClassUnownedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) byteSize));
			}

			protected override bool ReleaseHandle ()
			{
				// Frees with GLib Free, matching the Malloc in Create and the Memdup2 in the
				// copies.
				GLib.Functions.Free (this.handle);
				return true;
			}

		}
	#endregion

	/// <summary>
	/// Borrowed view of consecutive EditableLabelClassData records.
	/// </summary>
	public class EditableLabelClassArrayUnownedHandle : EditableLabelClassArrayHandle {
		private static EditableLabelClassArrayUnownedHandle nullHandle;
		private int length;

		public static EditableLabelClassArrayUnownedHandle NullHandle => nullHandle ??= new EditableLabelClassArrayUnownedHandle ();

		internal EditableLabelClassArrayUnownedHandle () : base (ownsHandle: false)
		{
		}

		public EditableLabelClassArrayUnownedHandle (IntPtr ptr, int length) : base (ownsHandle: false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.EditableLabelClass[] ToArray (int length)
		{
			// An invalid handle becomes an exception here instead of a null result.
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public Gtk.EditableLabelClass[] ToNullableArray (int length)
		{
			if (IsInvalid) {
				return null;
			}

			var retval = new Gtk.EditableLabelClass[length];
			var handle = this.handle;
			// The pointer advances by one struct size per element, so element i starts at i times
			// the record size.
			for (var i = 0; i < length; i++, handle += Marshal.SizeOf<EditableLabelClassData> ()) {
				// Each element is duplicated, so the result stays valid after the borrowed array
				// goes away.
				var ownedHandle = new EditableLabelClassUnownedHandle (handle).Copy ();
				retval[i] = new Gtk.EditableLabelClass (ownedHandle);
			}
			return retval;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
