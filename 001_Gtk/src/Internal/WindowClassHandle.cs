/*
 * Wraps native memory holding the window class struct in safe handles sized by the managed
 * WindowClassData layout. Unowned handles never free what they wrap and hand out owned copies made
 * with Memdup2; owned handles allocate with GLib Malloc and release with GLib Free. The array
 * handles walk elements one struct size apart, copying out into owned handles or packing copies
 * into one AllocHGlobal block.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace Gtk.Internal {
	public class WindowClassUnownedHandle : WindowClassHandle {

		static WindowClassUnownedHandle nullHandle;


		public static WindowClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new WindowClassUnownedHandle());

		internal WindowClassUnownedHandle() : base (false) {}

		public WindowClassUnownedHandle(nint ptr) : base (false) => SetHandle(ptr);

		/// <summary>
		/// Copies SizeOf&lt;WindowClassData&gt;() bytes byte for byte, so the new owned handle
		/// frees an independent block with GLib Free.
		/// </summary>
		public new WindowClassOwnedHandle Copy() {
			int size = System.Runtime.InteropServices.Marshal.SizeOf<WindowClassData>();
			return new WindowClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}

	public class WindowClassOwnedHandle : WindowClassHandle {
		internal WindowClassOwnedHandle() : base(true) {}
		public WindowClassOwnedHandle(nint ptr) : base (true) => SetHandle(ptr);

		public static new WindowClassOwnedHandle Create() {
			// GLib Malloc pairs with the GLib Free in ReleaseHandle; writing a default struct
			// initialises the block, and false skips cleanup since nothing was there before.
			nint handle = GLib.Functions.Malloc((nuint)Marshal.SizeOf<WindowClassData>());
			Marshal.StructureToPtr(new WindowClassData(), handle, false);
			return new WindowClassOwnedHandle(handle);
		}

		/// <summary>
		/// Round-trips through a managed WindowClassData, so ptr must point at writable space for
		/// one whole struct.
		/// </summary>
		public new void CopyTo(nint ptr) => 
				Marshal.StructureToPtr(Marshal.PtrToStructure<WindowClassData>(handle), ptr, false);


		public new WindowClassUnownedHandle UnownedCopy() {
			int size = System.Runtime.InteropServices.Marshal.SizeOf<WindowClassData>();
			return new WindowClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}

	}

	public class WindowClassArrayUnownedHandle : WindowClassArrayHandle {

		static WindowClassArrayUnownedHandle nullHandle;
		int length;

		public static WindowClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new WindowClassArrayUnownedHandle());

		internal WindowClassArrayUnownedHandle() : base(false) {}

		public WindowClassArrayUnownedHandle(nint ptr, int length) : base(false) {
			this.length = length;
			SetHandle(ptr);
		}

		public new Gtk.WindowClass[] ToArray(int length) {
			return ToNullableArray(length) 
				?? throw new System.InvalidOperationException ("Handle is invalid");
		}

		public new Gtk.WindowClass[]? ToNullableArray(int length) {
			if (IsInvalid)
				return null;
			var array = new Gtk.WindowClass[length];
			nint p = handle;
			// Each element is copied into its own owned handle, so results outlive the unowned
			// source; with length 3 and, say, a 16-byte struct, p visits offsets 0, 16 and 32.
			for(int i = 0; i < length; ++i) {
				WindowClassOwnedHandle h = new WindowClassUnownedHandle(p).Copy();
				array[i] = new Gtk.WindowClass(h);
				p += Marshal.SizeOf<WindowClassData>();
			}
			return array;
		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}

	public class WindowClassArrayOwnedHandle : WindowClassArrayHandle {
		WindowClassArrayOwnedHandle(nint ptr) : base(true) => SetHandle(ptr);

		public static WindowClassArrayOwnedHandle Create(Gtk.WindowClass[] data) {
			int elementSize = Marshal.SizeOf<WindowClassData>();
			// One block of elementSize * data.Length bytes from AllocHGlobal, hence FreeHGlobal in
			// ReleaseHandle rather than GLib Free.
			nint array = Marshal.AllocHGlobal(elementSize * data.Length);
			nint ptr = array;
			for(int i = 0; i < data.Length; ++i) {
				Marshal.StructureToPtr(Marshal.PtrToStructure<WindowClassData>(data[i].Handle.DangerousGetHandle()), ptr,
						false);
				ptr += elementSize;
			}
			return new WindowClassArrayOwnedHandle(array);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}
}
