/*
 * Manages native memory holding one URI request class structure, or a packed run of them, through
 * SafeHandle subclasses. The shared base treats a zero pointer as invalid, reads the parent class
 * out of the structure and compares handles by address. Unowned handles wrap memory owned
 * elsewhere and can duplicate it into an owned handle, which frees its buffer with GLib. The array
 * handles convert between a native block and a managed WebKit.URIRequestClass array, copying each
 * element.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using static GLib.AbiStructExtension;

	#region Dependencies
	using GObject.Internal;
	#endregion

	[UnsupportedOSPlatform("OSX")]
	[UnsupportedOSPlatform("Windows")]
	public abstract class URIRequestClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected URIRequestClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Marshals the whole structure by value and returns its ParentClass field, so the result
		/// is a snapshot, and writing to it does not change native memory.
		/// </summary>
		public ObjectClassData GetParentClass()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			var data = Marshal.PtrToStructure<URIRequestClassData>(handle);
			return data.ParentClass;
		}

		/// <summary>
		/// Equality is by address only: an owned and an unowned handle over the same pointer
		/// compare equal, and GetHashCode uses the same pointer to stay consistent.
		/// </summary>
		public bool Equals(URIRequestClassHandle other)
		{
			if (other is null) {
				return false;
			}
			if (ReferenceEquals(this, other)) {
				return true;
			}
			return handle.Equals(other.handle);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			return Equals(obj as URIRequestClassHandle);
		}

		public override int GetHashCode() => handle.GetHashCode();
	}

	public class URIRequestClassUnownedHandle : URIRequestClassHandle
	{
		static URIRequestClassUnownedHandle? nullHandle;

		public static URIRequestClassUnownedHandle NullHandle => nullHandle ??= new URIRequestClassUnownedHandle();

		internal URIRequestClassUnownedHandle() : base(ownsHandle: false) { }

		public URIRequestClassUnownedHandle(IntPtr ptr) : base(ownsHandle: false)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// g_memdup2 duplicates exactly one structure's bytes, so the owned result no longer
		/// depends on this memory and is freed by its own ReleaseHandle.
		/// </summary>
		public URIRequestClassOwnedHandle Copy()
		{
			var dataSize = Marshal.SizeOf<URIRequestClassData>();
			return new URIRequestClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)dataSize));
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public class URIRequestClassOwnedHandle : URIRequestClassHandle
	{
		internal URIRequestClassOwnedHandle() : base(ownsHandle: true) { }

		public URIRequestClassOwnedHandle(IntPtr ptr) : base(ownsHandle: true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// Memory from GLib malloc is uninitialized, so a default structure is written over it;
		/// fDeleteOld is false because there are no old contents to release.
		/// </summary>
		public static URIRequestClassOwnedHandle Create()
		{
			var dataSize = Marshal.SizeOf<URIRequestClassData>();
			IntPtr handle = GLib.Functions.Malloc((nuint)dataSize);
			var structure = new URIRequestClassData();
			Marshal.StructureToPtr(structure, handle, fDeleteOld: false);
			return new URIRequestClassOwnedHandle(handle);
		}

		/// <summary>
		/// Writes a by-value copy of this structure over ptr without releasing what was there, so
		/// ptr must point to at least one structure's worth of writable memory.
		/// </summary>
		public void CopyTo(IntPtr ptr)
		{
			var structure = Marshal.PtrToStructure<URIRequestClassData>(handle);
			Marshal.StructureToPtr(structure, ptr, fDeleteOld: false);
		}

		/// <summary>
		/// Duplicates the buffer as Copy does, but wraps it in an unowned handle, so the returned
		/// handle does not free the duplicate.
		/// </summary>
		public URIRequestClassUnownedHandle UnownedCopy()
		{
			var dataSize = Marshal.SizeOf<URIRequestClassData>();
			return new URIRequestClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)dataSize));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class URIRequestClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected URIRequestClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
	}

	public class URIRequestClassArrayUnownedHandle : URIRequestClassArrayHandle
	{
		static URIRequestClassArrayUnownedHandle? nullHandle;

		public static URIRequestClassArrayUnownedHandle NullHandle => nullHandle ??= new URIRequestClassArrayUnownedHandle();

		int length;

		internal URIRequestClassArrayUnownedHandle() : base(ownsHandle: false) { }

		public URIRequestClassArrayUnownedHandle(IntPtr ptr, int length) : base(ownsHandle: false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public WebKit.URIRequestClass[] ToArray(int length) => ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");

		/// <summary>
		/// Reads element i at handle plus i structure sizes and copies each one, so the managed
		/// array stays usable after the native block goes away.
		/// </summary>
		public WebKit.URIRequestClass[]? ToNullableArray(int length)
		{
			if (IsInvalid) {
				return null;
			}
			var data = new WebKit.URIRequestClass[length];
			IntPtr iter = handle;
			var dataSize = Marshal.SizeOf<URIRequestClassData>();
			for (int i = 0; i < length; i++) {
				var location = new URIRequestClassUnownedHandle(iter);
				var owned = location.Copy();
				data[i] = new WebKit.URIRequestClass(owned);
				iter += dataSize;
			}
			return data;
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public class URIRequestClassArrayOwnedHandle : URIRequestClassArrayHandle
	{
		URIRequestClassArrayOwnedHandle(IntPtr ptr) : base(ownsHandle: true)
		{
			SetHandle(ptr);
		}

		public static URIRequestClassArrayOwnedHandle Create(WebKit.URIRequestClass[] data)
		{
			var dataSize = Marshal.SizeOf<URIRequestClassData>();
			// The block comes from AllocHGlobal and is freed by FreeHGlobal below, not by GLib
			// free as the single-element buffers are.
			IntPtr handle = Marshal.AllocHGlobal(dataSize * data.Length);
			IntPtr iter = handle;
			for (int i = 0; i < data.Length; i++) {
				var structure = Marshal.PtrToStructure<URIRequestClassData>(data[i].Handle.DangerousGetHandle());
				Marshal.StructureToPtr(structure, iter, fDeleteOld: false);
				iter += dataSize;
			}
			return new URIRequestClassArrayOwnedHandle(handle);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}
}
