/*
 * Packs the class-data structs behind several Gtk.MultiSelectionClass wrappers into one contiguous
 * block from GLib.Functions.MallocN, and frees that block through GLib.Functions.Free when the
 * handle is released.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSelectionClassArrayOwnedHandle : MultiSelectionClassArrayHandle {
		private MultiSelectionClassArrayOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		public unsafe static MultiSelectionClassArrayOwnedHandle Create(Gtk.MultiSelectionClass[] data)
		{
			int dataStructureSize = Marshal.SizeOf<MultiSelectionClassData>();
			// The block holds data.Length structs side by side; for three wrappers and a 40-byte
			// struct it is 120 bytes, the second copy landing at byte 40.
			MultiSelectionClassData* rawData = (MultiSelectionClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)dataStructureSize);
			MultiSelectionClassData* offsetPtr = rawData;
			for (int i = 0; i < data.Length; i++) {
				MultiSelectionClassData* elementPtr = (MultiSelectionClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(elementPtr, offsetPtr, dataStructureSize, dataStructureSize);
				offsetPtr++;
			}
			return new MultiSelectionClassArrayOwnedHandle((IntPtr)rawData);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
