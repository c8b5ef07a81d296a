namespace Gtk.Internal {
	using System;
	using static GLib.AbiStructExtension;

	/// <summary>
	/// Holds no members; only the handle types below are used.
	/// </summary>
	public class DropTargetClass {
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
		/// </remarks>
		public class DropTargetClassUnownedHandle : DropTargetClassHandle {
			/// <summary>
			/// Lazily cached, so every caller of NullHandle shares one instance.
			/// </summary>
			private static DropTargetClassUnownedHandle nullHandle;

			/// <summary>
			/// An <see cref="UnownedHandle"/> that wraps a <c>NULL</c> pointer.
			/// </summary>
			public static DropTargetClassUnownedHandle NullHandle => nullHandle ??= new DropTargetClassUnownedHandle ();

			/// <summary>
			/// Constructs an <see cref="UnownedHandle"/>.
			/// </summary>
			internal DropTargetClassUnownedHandle () : base (ownsHandle: false)
			{
			}

			/// <summary>
			/// Constructs an <see cref="UnownedHandle"/> that wraps the given pointer.
			/// </summary>
			public DropTargetClassUnownedHandle (IntPtr ptr) : base (ownsHandle: false)
			{
				// Ownership is fixed to false by the base call, so this pointer is only borrowed.
				SetHandle (ptr);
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
		public class DropTargetClassOwnedHandle : DropTargetClassHandle {
			/// <summary>
			/// Constructs an <see cref="OwnedHandle"/>.
			/// </summary>
			internal DropTargetClassOwnedHandle () : base (ownsHandle: true)
			{
			}

			/// <summary>
			/// Constructs an <see cref="OwnedHandle"/> that wraps a given pointer.
			/// </summary>
			public DropTargetClassOwnedHandle (IntPtr ptr) : base (ownsHandle: true)
			{
				// The base call marks this handle as owning, so disposal reaches ReleaseHandle.
				SetHandle (ptr);
			}

			/// <remarks>
			/// An owned handle cannot be copied since it must keep track of the instance it references.
			/// </remarks>
			/// <exception cref="NotSupportedException">Always.</exception>
			public static DropTargetClassOwnedHandle FromUnowned (IntPtr ptr)
			{
				// Ownership cannot be taken over from a borrowed pointer for this type.
				throw new NotSupportedException ("Can't create a copy of this handle");
			}

			/// <Docs>The <see cref="Release"/> operation is not supported and always raises an <see cref="NotSupportedException"/>.</Docs>
			///
			/// <exception cref="NotSupportedException">Always.</exception>
			protected override bool ReleaseHandle ()
			{
				// owned -> force implementation in subclass
				throw new NotSupportedException ("Can't free this handle");
			}
		}

	#endregion
}
