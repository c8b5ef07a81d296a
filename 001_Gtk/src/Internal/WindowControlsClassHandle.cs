/*
 * Safe handles for native memory laid out as WindowControlsClassData, singly and as arrays. An
 * unowned handle leaves its memory alone and can produce an owned duplicate via Memdup2; an owned
 * handle is allocated by GLib Malloc and freed by GLib Free. Array access steps a pointer by the
 * struct size: reading copies each element into a fresh owned handle, and building packs struct
 * copies of the given objects into a single AllocHGlobal block.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace Gtk.Internal {
	public class WindowControlsClassUnownedHandle : WindowControlsClassHandle {

		static WindowControlsClassUnownedHandle nullHandle;


		/// <summary>
		/// Built on first access and then returned for every later read.
		/// </summary>
		public static WindowControlsClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new WindowControlsClassUnownedHandle());

		internal WindowControlsClassUnownedHandle() : base (false) {}

		public WindowControlsClassUnownedHandle(nint ptr) : base (false) => SetHandle(ptr);

		/// <summary>
		/// Duplicates exactly one struct's bytes; the returned owner frees that duplicate
		/// independently of the source.
		/// </summary>
		public new WindowControlsClassOwnedHandle Copy() {
			int size = System.Runtime.InteropServices.Marshal.SizeOf<WindowControlsClassData>();
			return new WindowControlsClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}

	public class WindowControlsClassOwnedHandle : WindowControlsClassHandle {
		internal WindowControlsClassOwnedHandle() : base(true) {}
		public WindowControlsClassOwnedHandle(nint ptr) : base (true) => SetHandle(ptr);

		public static new WindowControlsClassOwnedHandle Create() {
			// A default-constructed struct is written in so the block never holds leftover bytes.
			nint handle = GLib.Functions.Malloc((nuint)Marshal.SizeOf<WindowControlsClassData>());
			Marshal.StructureToPtr(new WindowControlsClassData(), handle, false);
			return new WindowControlsClassOwnedHandle(handle);
		}

		/// <summary>
		/// Reads the struct into managed memory, then writes it to ptr, which needs room for one
		/// full struct.
		/// </summary>
		public new void CopyTo(nint ptr) => 
				Marshal.StructureToPtr(Marshal.PtrToStructure<WindowControlsClassData>(handle), ptr, false);


		public new WindowControlsClassUnownedHandle UnownedCopy() {
			int size = System.Runtime.InteropServices.Marshal.SizeOf<WindowControlsClassData>();
			return new WindowControlsClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}

	}

	public class WindowControlsClassArrayUnownedHandle : WindowControlsClassArrayHandle {

		static WindowControlsClassArrayUnownedHandle nullHandle;
		int length;

		public static WindowControlsClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new WindowControlsClassArrayUnownedHandle());

		internal WindowControlsClassArrayUnownedHandle() : base(false) {}

		public WindowControlsClassArrayUnownedHandle(nint ptr, int length) : base(false) {
			this.length = length;
			SetHandle(ptr);
		}

		public new Gtk.WindowControlsClass[] ToArray(int length) {
			return ToNullableArray(length) 
				?? throw new System.InvalidOperationException ("Handle is invalid");
		}

		public new Gtk.WindowControlsClass[]? ToNullableArray(int length) {
			if (IsInvalid)
				return null;
			var array = new Gtk.WindowControlsClass[length];
			nint p = handle;
			// Example: with length 2 and, say, a 24-byte struct, p reads at offsets 0 and 24, and
			// both elements get separate owned copies.
			for(int i = 0; i < length; ++i) {
				WindowControlsClassOwnedHandle h = new WindowControlsClassUnownedHandle(p).Copy();
				array[i] = new Gtk.WindowControlsClass(h);
				p += Marshal.SizeOf<WindowControlsClassData>();
			}
			return array;
		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}

	public class WindowControlsClassArrayOwnedHandle : WindowControlsClassArrayHandle {
		WindowControlsClassArrayOwnedHandle(nint ptr) : base(true) => SetHandle(ptr);

		public static WindowControlsClassArrayOwnedHandle Create(Gtk.WindowControlsClass[] data) {
			int elementSize = Marshal.SizeOf<WindowControlsClassData>();
			// Sized elementSize * data.Length; an empty array still calls AllocHGlobal with zero
			// bytes, and the block is released with FreeHGlobal.
			nint array = Marshal.AllocHGlobal(elementSize * data.Length);
			nint ptr = array;
			for(int i = 0; i < data.Length; ++i) {
				Marshal.StructureToPtr(Marshal.PtrToStructure<WindowControlsClassData>(data[i].Handle.DangerousGetHandle()), ptr,
						false);
				ptr += elementSize;
			}
			return new WindowControlsClassArrayOwnedHandle(array);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}
}
