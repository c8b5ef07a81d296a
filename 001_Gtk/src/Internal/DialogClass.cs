/*
 * Holds native DialogClass struct memory in SafeHandles, either owning it and freeing it through
 * GLib.Functions.Free or borrowing it without freeing. The base handle exposes the parent class
 * data and the response and close callback fields by marshalling the struct on each access. It
 * compares handles by pointer. Owned and unowned handles convert into each other by duplicating
 * bytes, and the array handles copy between a contiguous native block and managed Gtk.DialogClass
 * objects.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class DialogClass {
	}

	public abstract class DialogClassHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected DialogClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public WindowClassData GetParentClass()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			return Marshal.PtrToStructure<DialogClassData>(handle).ParentClass;
		}

		/// <summary>
		/// Each accessor marshals the full struct again, so the value read reflects the native
		/// memory at that moment rather than a cached copy; the same holds for GetClose.
		/// </summary>
		public DialogClassData.ResponseCallback GetResponse()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			return Marshal.PtrToStructure<DialogClassData>(handle).Response;
		}

		public DialogClassData.CloseCallback GetClose()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			return Marshal.PtrToStructure<DialogClassData>(handle).Close;
		}

		/// <summary>
		/// Two handles are equal when they hold the same pointer, whichever subclass or ownership
		/// mode wraps it.
		/// </summary>
		public bool Equals (DialogClassHandle other) {
			if(other is null)
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object obj) {
			if(ReferenceEquals(this, obj))
				return true;
			return Equals (obj as DialogClassHandle);
		}

		public override int GetHashCode () {
			return handle.GetHashCode();
		}
	}

	public class DialogClassUnownedHandle : DialogClassHandle
	{
		static DialogClassUnownedHandle nullHandle;
		public static DialogClassUnownedHandle NullHandle {
			get {
				// A shared instance built on first access; its pointer stays zero, so it reports
				// itself invalid.
				return nullHandle ?? (nullHandle = new DialogClassUnownedHandle ());
			}
		}

		internal DialogClassUnownedHandle() : base(false)
		{
		}
		public DialogClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// The new owned block is exactly Marshal.SizeOf&lt;DialogClassData&gt;() bytes, duplicated
		/// with Memdup2 from the borrowed pointer.
		/// </summary>
		public DialogClassOwnedHandle Copy()
		{
			int length = Marshal.SizeOf<DialogClassData>();
			return new DialogClassOwnedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		/// <summary>
		/// An unowned handle is built with ownsHandle false, so SafeHandle does not reach this
		/// during disposal.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class DialogClassOwnedHandle : DialogClassHandle
	{
		internal DialogClassOwnedHandle() : base(true)
		{
		}
		public DialogClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// The fresh allocation is overwritten with a default struct, so no field holds
		/// uninitialised data.
		/// </summary>
		public static DialogClassOwnedHandle Create()
		{
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<DialogClassData>());
			Marshal.StructureToPtr(default(DialogClassData), handle, false);
			return new DialogClassOwnedHandle(handle);
		}

		public void CopyTo(IntPtr ptr)
		{
			Marshal.StructureToPtr(Marshal.PtrToStructure<DialogClassData>(handle), ptr, false);
		}



		/// <summary>
		/// The duplicate gets an unowned wrapper, so releasing the returned handle leaves that
		/// memory allocated.
		/// </summary>
		public DialogClassUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<DialogClassData>();
			return new DialogClassUnownedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public abstract class DialogClassArrayHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected DialogClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

	}

	public class DialogClassArrayUnownedHandle : DialogClassArrayHandle
	{
		static DialogClassArrayUnownedHandle nullHandle;
		public static DialogClassArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new DialogClassArrayUnownedHandle ());
			}
		}


		int length;

		internal DialogClassArrayUnownedHandle() : base(false)
		{
		}
		public DialogClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.DialogClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// For length n it reads n consecutive structs from the start pointer and copies each into
		/// its own owned block before wrapping it; for example, n = 2 reads at offsets 0 and one
		/// struct size. An invalid handle returns null.
		/// </summary>
		public Gtk.DialogClass[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;
			var result = new Gtk.DialogClass[length];
			IntPtr current = handle;
			for (int i = 0; i < length; i++) {
				var mem = new DialogClassUnownedHandle(current).Copy();
				result[i] = new Gtk.DialogClass(mem);
				current += Marshal.SizeOf<DialogClassData>();
			}
			return result;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class DialogClassArrayOwnedHandle : DialogClassArrayHandle
	{
		DialogClassArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public unsafe static DialogClassArrayOwnedHandle Create(Gtk.DialogClass[] data)
		{
			int length = Marshal.SizeOf<DialogClassData>();
			DialogClassData* ptr = (DialogClassData*)GLib.Functions.MallocN((UIntPtr)data.Length, (UIntPtr)length);
			DialogClassData* current = ptr;
			for (int i = 0; i < data.Length; i++) {
				DialogClassData* input = (DialogClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy (input, current, length, length);
				// Adding the struct size in bytes moves to the next slot, the same step a typed
				// pointer increment would take.
				current = (DialogClassData*)((byte*)current + length);
			}			return new DialogClassArrayOwnedHandle((IntPtr)ptr);
		}

		/// <summary>
		/// The whole packed block is released with one Free call, since it came from a single
		/// MallocN.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
