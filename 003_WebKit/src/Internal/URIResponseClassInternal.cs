/*
 * Wraps native memory holding a URI response class structure in SafeHandle subclasses that work
 * the same way as the request-class handles. A zero pointer is invalid, and handles compare by
 * address. Unowned handles never free their memory but can duplicate it into owned ones, and owned
 * handles release through GLib free. For arrays only the abstract base is declared here, and it
 * likewise treats a zero pointer as invalid.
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
	public abstract class URIResponseClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected URIResponseClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// Throws on a closed or invalid handle; otherwise it copies the structure out and returns
		/// its ParentClass by value.
		/// </summary>
		public ObjectClassData GetParentClass()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			var data = Marshal.PtrToStructure<URIResponseClassData>(handle);
			return data.ParentClass;
		}

		public bool Equals(URIResponseClassHandle other)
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
			return Equals(obj as URIResponseClassHandle);
		}

		public override int GetHashCode() => handle.GetHashCode();
	}

	public class URIResponseClassUnownedHandle : URIResponseClassHandle
	{
		static URIResponseClassUnownedHandle? nullHandle;

		public static URIResponseClassUnownedHandle NullHandle => nullHandle ??= new URIResponseClassUnownedHandle();

		internal URIResponseClassUnownedHandle() : base(ownsHandle: false) { }

		public URIResponseClassUnownedHandle(IntPtr ptr) : base(ownsHandle: false)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// The owned copy holds exactly Marshal.SizeOf bytes duplicated with g_memdup2, and is
		/// released with GLib free.
		/// </summary>
		public URIResponseClassOwnedHandle Copy()
		{
			var dataSize = Marshal.SizeOf<URIResponseClassData>();
			return new URIResponseClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)dataSize));
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public class URIResponseClassOwnedHandle : URIResponseClassHandle
	{
		internal URIResponseClassOwnedHandle() : base(ownsHandle: true) { }

		public URIResponseClassOwnedHandle(IntPtr ptr) : base(ownsHandle: true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// Allocates with GLib malloc so that ReleaseHandle can free the buffer with GLib free, and
		/// fills it with a default structure so no field holds leftover bytes.
		/// </summary>
		public static URIResponseClassOwnedHandle Create()
		{
			var dataSize = Marshal.SizeOf<URIResponseClassData>();
			IntPtr handle = GLib.Functions.Malloc((nuint)dataSize);
			var structure = new URIResponseClassData();
			Marshal.StructureToPtr(structure, handle, fDeleteOld: false);
			return new URIResponseClassOwnedHandle(handle);
		}

		/// <summary>
		/// fDeleteOld is false, so whatever ptr held before is overwritten without being released.
		/// </summary>
		public void CopyTo(IntPtr ptr)
		{
			var structure = Marshal.PtrToStructure<URIResponseClassData>(handle);
			Marshal.StructureToPtr(structure, ptr, fDeleteOld: false);
		}

		/// <summary>
		/// Unlike Copy, this wraps the duplicate as unowned, so the returned handle never releases
		/// it.
		/// </summary>
		public URIResponseClassUnownedHandle UnownedCopy()
		{
			var dataSize = Marshal.SizeOf<URIResponseClassData>();
			return new URIResponseClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)dataSize));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class URIResponseClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected URIResponseClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
	}
}
