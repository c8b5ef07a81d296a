/*
 * Wraps native DirectoryListClass struct memory in SafeHandles that either free it through
 * GLib.Functions.Free or leave it alone. The base exposes only the ObjectClassData parent part and
 * compares handles by pointer. Copies between owned and unowned forms duplicate the struct bytes
 * with Memdup2. The array handles unpack a contiguous native block into managed
 * Gtk.DirectoryListClass objects, or pack such objects into one newly allocated block.
 */
namespace Gtk.Internal {
	using System;
	using System.Runtime.InteropServices;

	public class DirectoryListClass {
	}

	public abstract class DirectoryListClassHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected DirectoryListClassHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Marshals the full struct from native memory and returns its parent part; a closed or
		/// zero handle throws instead.
		/// </summary>
		public GObject.Internal.ObjectClassData GetParentClass()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			return Marshal.PtrToStructure<DirectoryListClassData>(handle).ParentClass;
		}

		/// <summary>
		/// Equality and the hash both rest on the raw pointer, so any two handles over the same
		/// memory match.
		/// </summary>
		public bool Equals (DirectoryListClassHandle other) {
			if(other is null)
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals (object obj) {
			if(ReferenceEquals(this, obj))
				return true;
			return Equals (obj as DirectoryListClassHandle);
		}

		public override int GetHashCode () {
			return handle.GetHashCode();
		}
	}

	public class DirectoryListClassUnownedHandle : DirectoryListClassHandle
	{
		static DirectoryListClassUnownedHandle nullHandle;
		public static DirectoryListClassUnownedHandle NullHandle {
			get {
				// Created once on first access and reused; its zero pointer makes IsInvalid true.
				return nullHandle ?? (nullHandle = new DirectoryListClassUnownedHandle ());
			}
		}

		internal DirectoryListClassUnownedHandle() : base(false)
		{
		}
		public DirectoryListClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// The returned owned handle holds its own duplicate of one struct and frees it on release.
		/// </summary>
		public DirectoryListClassOwnedHandle Copy()
		{
			int length = Marshal.SizeOf<DirectoryListClassData>();
			return new DirectoryListClassOwnedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		/// <summary>
		/// With ownsHandle false, SafeHandle does not call this when an unowned handle is disposed.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class DirectoryListClassOwnedHandle : DirectoryListClassHandle
	{
		internal DirectoryListClassOwnedHandle() : base(true)
		{
		}
		public DirectoryListClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		public static DirectoryListClassOwnedHandle Create()
		{
			var handle = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<DirectoryListClassData>());
			// Writing a default struct replaces Malloc's uninitialised contents with default field
			// values.
			Marshal.StructureToPtr(default(DirectoryListClassData), handle, false);
			return new DirectoryListClassOwnedHandle(handle);
		}

		public void CopyTo(IntPtr ptr)
		{
			// Round-trips through a managed struct value; ptr must point to space for one struct,
			// and its previous contents are not released.
			Marshal.StructureToPtr(Marshal.PtrToStructure<DirectoryListClassData>(handle), ptr, false);
		}



		/// <summary>
		/// The duplicate is wrapped without ownership, so disposing the returned handle does not
		/// free it.
		/// </summary>
		public DirectoryListClassUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<DirectoryListClassData>();
			return new DirectoryListClassUnownedHandle(
				GLib.Functions.Memdup2(handle, (UIntPtr)length)
			);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public abstract class DirectoryListClassArrayHandle :
			SafeHandle {

		public override sealed bool IsInvalid {
			get {
				return this.handle == IntPtr.Zero;
			}
		}

		protected DirectoryListClassArrayHandle(bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

	}

	public class DirectoryListClassArrayUnownedHandle : DirectoryListClassArrayHandle
	{
		static DirectoryListClassArrayUnownedHandle nullHandle;
		public static DirectoryListClassArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new DirectoryListClassArrayUnownedHandle ());
			}
		}


		int length;

		internal DirectoryListClassArrayUnownedHandle() : base(false)
		{
		}
		public DirectoryListClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gtk.DirectoryListClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// Copies length structs, one struct size apart, each into owned memory; length 3 with size
		/// s reads at 0, s and 2s. Returns null for an invalid handle, which ToArray turns into an
		/// exception.
		/// </summary>
		public Gtk.DirectoryListClass[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;
			var result = new Gtk.DirectoryListClass[length];
			IntPtr current = handle;
			for (int i = 0; i < length; i++) {
				var mem = new DirectoryListClassUnownedHandle(current).Copy();
				result[i] = new Gtk.DirectoryListClass(mem);
				current += Marshal.SizeOf<DirectoryListClassData>();
			}
			return result;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class DirectoryListClassArrayOwnedHandle : DirectoryListClassArrayHandle
	{
		DirectoryListClassArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates data.Length slots with MallocN and copies each element's struct bytes raw, so
		/// every element's handle must be open and non-zero.
		/// </summary>
		public unsafe static DirectoryListClassArrayOwnedHandle Create(Gtk.DirectoryListClass[] data)
		{
			int length = Marshal.SizeOf<DirectoryListClassData>();
			DirectoryListClassData* ptr = (DirectoryListClassData*)GLib.Functions.MallocN((UIntPtr)data.Length, (UIntPtr)length);
			DirectoryListClassData* current = ptr;
			for (int i = 0; i < data.Length; i++) {
				DirectoryListClassData* input = (DirectoryListClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy (input, current, length, length);
				current++;
			}			return new DirectoryListClassArrayOwnedHandle((IntPtr)ptr);
		}

		/// <summary>
		/// The packed block came from one MallocN, so one Free releases all of it.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
