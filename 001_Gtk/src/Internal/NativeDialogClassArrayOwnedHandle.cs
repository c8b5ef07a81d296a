/*
 * Copies the class-data struct behind each Gtk.NativeDialogClass into one newly allocated
 * contiguous block and owns that block, freeing it through GLib.Functions.Free on release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class NativeDialogClassArrayOwnedHandle : NativeDialogClassArrayHandle {
		private NativeDialogClassArrayOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		public unsafe static NativeDialogClassArrayOwnedHandle Create(Gtk.NativeDialogClass[] data)
		{
			int dataStructureSize = Marshal.SizeOf<NativeDialogClassData>();
			NativeDialogClassData* rawData = (NativeDialogClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)dataStructureSize);
			NativeDialogClassData* offsetPtr = rawData;
			for (int i = 0; i < data.Length; i++) {
				// Each struct is copied byte for byte out of the wrapper's memory, so later
				// changes to a wrapper do not reach the array.
				NativeDialogClassData* elementPtr = (NativeDialogClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(elementPtr, offsetPtr, dataStructureSize, dataStructureSize);
				// Typed pointer arithmetic steps one whole struct, not one byte.
				offsetPtr++;
			}
			return new NativeDialogClassArrayOwnedHandle((IntPtr)rawData);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
