// Stand-in for the GObject binding package: a C array of GValues, as functions such as
// gtk_tree_store_set_valuesv take it.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    public abstract class ValueArray2Handle : SafeHandle
    {
        protected ValueArray2Handle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    /// <summary>
    /// A block of GValues copied side by side from managed values. The copies share the values'
    /// contents (strings, objects), which stay owned by the managed values: releasing the block
    /// frees only the block.
    /// </summary>
    public class ValueArray2OwnedHandle : ValueArray2Handle
    {
        private ValueArray2OwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static ValueArray2OwnedHandle Create(Value[] values)
        {
            ArgumentNullException.ThrowIfNull(values);
            IntPtr block = GLib.Functions.MallocN((nuint)Math.Max(1, values.Length), (nuint)Value.Size);
            var bytes = new byte[Value.Size];
            for (int i = 0; i < values.Length; i++)
            {
                Marshal.Copy(values[i].Handle.DangerousGetHandle(), bytes, 0, Value.Size);
                Marshal.Copy(bytes, 0, block + i * Value.Size, Value.Size);
            }
            return new ValueArray2OwnedHandle(block);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
