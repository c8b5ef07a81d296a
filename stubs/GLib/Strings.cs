// Stand-in for the GLib binding package: UTF-8 string handles over libglib's allocator.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    /// <summary>
    /// A native UTF-8 string that may be null. Owned handles free it with g_free.
    /// </summary>
    public abstract class NullableUtf8StringHandle : SafeHandle
    {
        protected NullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public string? ConvertToString() => Marshal.PtrToStringUTF8(handle);

        protected override bool ReleaseHandle()
        {
            Functions.Free(handle);
            return true;
        }

        internal static IntPtr Copy(string? value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
            IntPtr ptr = Functions.Malloc((nuint)bytes.Length + 1);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            Marshal.WriteByte(ptr, bytes.Length, 0);
            return ptr;
        }
    }

    public class NullableUtf8StringOwnedHandle : NullableUtf8StringHandle
    {
        public NullableUtf8StringOwnedHandle() : base(true) { }

        public NullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        public static NullableUtf8StringOwnedHandle Create(string? value) => new(Copy(value));
    }

    public class NullableUtf8StringUnownedHandle : NullableUtf8StringHandle
    {
        public NullableUtf8StringUnownedHandle() : base(false) { }

        public NullableUtf8StringUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
    }

    /// <summary>
    /// A native UTF-8 string that is never null.
    /// </summary>
    public abstract class NonNullableUtf8StringHandle : SafeHandle
    {
        protected NonNullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        public string ConvertToString() => Marshal.PtrToStringUTF8(handle)
            ?? throw new NullReferenceException("The native string is null");

        protected override bool ReleaseHandle()
        {
            Functions.Free(handle);
            return true;
        }
    }

    public class NonNullableUtf8StringOwnedHandle : NonNullableUtf8StringHandle
    {
        public NonNullableUtf8StringOwnedHandle() : base(true) { }

        public NonNullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        public static NonNullableUtf8StringOwnedHandle Create(string value)
        {
            ArgumentNullException.ThrowIfNull(value);
            return new(NullableUtf8StringHandle.Copy(value));
        }
    }

    public class NonNullableUtf8StringUnownedHandle : NonNullableUtf8StringHandle
    {
        public NonNullableUtf8StringUnownedHandle() : base(false) { }

        public NonNullableUtf8StringUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
    }

    public delegate void DestroyNotify(IntPtr data);
}
