/*
 * Holds native CustomSorterClass struct memory in SafeHandles that either own it, freeing it
 * through GLib.Functions.Free, or only borrow it. The abstract base reads fields by marshalling
 * the whole struct and compares handles by pointer value. Owned and unowned handles convert into
 * each other by duplicating bytes. The array handles either expand a contiguous native block into
 * managed Gtk.CustomSorterClass objects or pack such objects into one fresh block.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class CustomSorterClass {
	}

	public abstract class CustomSorterClassHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected CustomSorterClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Marshals the entire struct out of native memory on each call and returns only its
		/// ParentClass field; a closed or zero handle throws first.
		/// </summary>
		public SorterClassData GetParentClass()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			return Marshal.PtrToStructure<CustomSorterClassData>(handle).ParentClass;
		}

		/// <summary>
		/// Equality is by pointer value alone, so an owned and an unowned handle over the same
		/// memory compare equal; GetHashCode follows the same rule.
		/// </summary>
		public bool Equals (CustomSorterClassHandle other) {
			if(other is null)
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object obj) {
			if(ReferenceEquals(this, obj))
				return true;
			return Equals (obj as CustomSorterClassHandle);
		}

		public override int GetHashCode () {
			return handle.GetHashCode();
		}
	}

	public class CustomSorterClassUnownedHandle : CustomSorterClassHandle
	{
		static CustomSorterClassUnownedHandle nullHandle;
		public static CustomSorterClassUnownedHandle NullHandle {
			get {
				// Built on first access and then reused; its pointer stays zero, so IsInvalid
				// reports true for it.
				return nullHandle ?? (nullHandle = new CustomSorterClassUnownedHandle ());
			}
		}

		internal CustomSorterClassUnownedHandle() : base(false)
		{
		}
		public CustomSorterClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Memdup2 duplicates exactly one struct's worth of bytes into a new block, which the
		/// returned handle frees on release.
		/// </summary>
		public CustomSorterClassOwnedHandle Copy()
		{
			int length = Marshal.SizeOf<CustomSorterClassData>();
			return new CustomSorterClassOwnedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		/// <summary>
		/// Unowned handles are constructed with ownsHandle false, so SafeHandle does not call this
		/// during disposal.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class CustomSorterClassOwnedHandle : CustomSorterClassHandle
	{
		internal CustomSorterClassOwnedHandle() : base(true)
		{
		}
		public CustomSorterClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		public static CustomSorterClassOwnedHandle Create()
		{
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<CustomSorterClassData>());
			// Writing a default struct puts every field in its default state instead of leaving
			// the uninitialised bytes Malloc returned.
			Marshal.StructureToPtr(default(CustomSorterClassData), handle, false);
			return new CustomSorterClassOwnedHandle(handle);
		}

		public void CopyTo(IntPtr ptr)
		{
			// The struct is read into a managed value and written back out at ptr, which must have
			// room for one struct; the old contents there are not released.
			Marshal.StructureToPtr(Marshal.PtrToStructure<CustomSorterClassData>(handle), ptr, false);
		}



		/// <summary>
		/// The duplicate is wrapped in an unowned handle, so disposing the returned handle does not
		/// free it.
		/// </summary>
		public CustomSorterClassUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<CustomSorterClassData>();
			return new CustomSorterClassUnownedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public abstract class CustomSorterClassArrayHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected CustomSorterClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

	}

	public class CustomSorterClassArrayUnownedHandle : CustomSorterClassArrayHandle
	{
		static CustomSorterClassArrayUnownedHandle nullHandle;
		public static CustomSorterClassArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new CustomSorterClassArrayUnownedHandle ());
			}
		}


		int length;

		internal CustomSorterClassArrayUnownedHandle() : base(false)
		{
		}
		public CustomSorterClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.CustomSorterClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// Walks length structs spaced one struct size apart and copies each into owned memory, so
		/// the results outlive the native array. With a size of s and length 3, the reads start at
		/// offsets 0, s and 2s. An invalid handle gives null, which ToArray turns into an
		/// exception.
		/// </summary>
		public Gtk.CustomSorterClass[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;
			var result = new Gtk.CustomSorterClass[length];
			IntPtr current = handle;
			for (int i = 0; i < length; i++) {
				var mem = new CustomSorterClassUnownedHandle(current).Copy();
				result[i] = new Gtk.CustomSorterClass(mem);
				current += Marshal.SizeOf<CustomSorterClassData>();
			}
			return result;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class CustomSorterClassArrayOwnedHandle : CustomSorterClassArrayHandle
	{
		CustomSorterClassArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public unsafe static CustomSorterClassArrayOwnedHandle Create(Gtk.CustomSorterClass[] data)
		{
			int length = Marshal.SizeOf<CustomSorterClassData>();
			CustomSorterClassData* ptr = (CustomSorterClassData*)GLib.Functions.MallocN((UIntPtr)data.Length, (UIntPtr)length);
			CustomSorterClassData* current = ptr;
			for (int i = 0; i < data.Length; i++) {
				// Each element's handle must be open and non-zero, because its bytes are copied
				// raw into the new block.
				CustomSorterClassData* input = (CustomSorterClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy (input, current, length, length);
				current++;
			}			return new CustomSorterClassArrayOwnedHandle((IntPtr)ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
