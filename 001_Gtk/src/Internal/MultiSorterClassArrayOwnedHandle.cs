/*
 * Copies the class-data struct behind each Gtk.MultiSorterClass into one newly allocated
 * contiguous block and owns that block, freeing it through GLib.Functions.Free on release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class MultiSorterClassArrayOwnedHandle : MultiSorterClassArrayHandle {
		private MultiSorterClassArrayOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle (ptr);
		}

		public unsafe static MultiSorterClassArrayOwnedHandle Create(Gtk.MultiSorterClass[] data)
		{
			int dataStructureSize = Marshal.SizeOf<MultiSorterClassData>();
			MultiSorterClassData* rawData = (MultiSorterClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)dataStructureSize);
			MultiSorterClassData* offsetPtr = rawData;
			for (int i = 0; i < data.Length; i++) {
				// Each struct is copied byte for byte out of the wrapper's own memory, so later
				// changes to a wrapper do not reach the array.
				MultiSorterClassData* elementPtr = (MultiSorterClassData*)data[i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy(elementPtr, offsetPtr, dataStructureSize, dataStructureSize);
				// Pointer arithmetic on the typed pointer steps one whole struct, not one byte.
				offsetPtr++;
			}
			return new MultiSorterClassArrayOwnedHandle((IntPtr)rawData);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
