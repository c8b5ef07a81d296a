/*
 * Turns a native, contiguous block of settings class structures into a managed
 * WebKit.SettingsClass array, and packs such an array back into one native block. The unowned
 * array handle only reads memory it never frees: it steps one structure size at a time, wraps each
 * position in an unowned element handle and gives that handle's Copy result to a new managed
 * element. The owned array handle allocates its packed block itself and frees it on release.
 */
namespace WebKit.Internal {
	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	public class SettingsClassArrayUnownedHandle : SettingsClassArrayHandle
	{
		static SettingsClassArrayUnownedHandle? nullHandle;

		public static SettingsClassArrayUnownedHandle NullHandle => nullHandle ??= new SettingsClassArrayUnownedHandle();

		int length;

		internal SettingsClassArrayUnownedHandle() : base(ownsHandle: false) { }

		public SettingsClassArrayUnownedHandle(IntPtr ptr, int length) : base(ownsHandle: false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		/// <summary>
		/// Same walk as ToNullableArray, but an invalid handle raises InvalidOperationException
		/// instead of yielding null.
		/// </summary>
		public WebKit.SettingsClass[] ToArray(int length) => ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");

		public WebKit.SettingsClass[]? ToNullableArray(int length)
		{
			if (IsInvalid) {
				return null;
			}
			var data = new WebKit.SettingsClass[length];
			IntPtr iter = handle;
			var dataSize = Marshal.SizeOf<SettingsClassData>();
			// The caller's length argument sets the element count, and zero gives an empty array;
			// if the structure were 136 bytes, element 2 would be read at handle + 272.
			for (int i = 0; i < length; i++) {
				var location = new SettingsClassUnownedHandle(iter);
				var owned = location.Copy();
				data[i] = new WebKit.SettingsClass(owned);
				iter += dataSize;
			}
			return data;
		}

		protected override bool ReleaseHandle()
		{
			// The handle is built with ownsHandle false, so SafeHandle does not call this; the
			// throw only guards against a release that should not happen.
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public class SettingsClassArrayOwnedHandle : SettingsClassArrayHandle
	{
		SettingsClassArrayOwnedHandle(IntPtr ptr) : base(ownsHandle: true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// Packs by-value copies of every element contiguously on the global heap, which
		/// ReleaseHandle frees with FreeHGlobal. For example, 3 elements of 136 bytes (a
		/// GObjectClass on a 64-bit system) take 408 bytes. The source elements keep their own
		/// memory.
		/// </summary>
		public static SettingsClassArrayOwnedHandle Create(WebKit.SettingsClass[] data)
		{
			var dataSize = Marshal.SizeOf<SettingsClassData>();
			IntPtr handle = Marshal.AllocHGlobal(dataSize * data.Length);
			IntPtr iter = handle;
			for (int i = 0; i < data.Length; i++) {
				var structure = Marshal.PtrToStructure<SettingsClassData>(data[i].Handle.DangerousGetHandle());
				Marshal.StructureToPtr(structure, iter, fDeleteOld: false);
				iter += dataSize;
			}
			return new SettingsClassArrayOwnedHandle(handle);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}
}
