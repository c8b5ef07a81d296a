// Stand-in for the GLib binding package: GVariant and its handles over libglib.
using System;
using System.Runtime.InteropServices;

namespace GLib.Internal
{
    public abstract class VariantHandle : SafeHandle
    {
        protected VariantHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class VariantOwnedHandle : VariantHandle
    {
        public VariantOwnedHandle() : base(true) { }

        public VariantOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        /// <summary>
        /// Takes a reference of its own on a variant that the caller keeps.
        /// </summary>
        public static VariantOwnedHandle FromUnowned(IntPtr ptr) => new(g_variant_ref_sink(ptr));

        protected override bool ReleaseHandle()
        {
            g_variant_unref(handle);
            return true;
        }

        [DllImport("GLib")] private static extern IntPtr g_variant_ref_sink(IntPtr value);
        [DllImport("GLib")] private static extern void g_variant_unref(IntPtr value);
    }

    public class VariantUnownedHandle : VariantHandle
    {
        public static readonly VariantUnownedHandle NullHandle = new();

        public VariantUnownedHandle() : base(false) { }

        public VariantUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        /// <summary>
        /// A reference of its own: a floating variant is sunk, another one gets a new reference.
        /// </summary>
        public VariantOwnedHandle OwnedCopy() => VariantOwnedHandle.FromUnowned(handle);

        protected override bool ReleaseHandle() => true;
    }
}

namespace GLib
{
    public class Variant : IDisposable
    {
        public Internal.VariantHandle Handle { get; }

        public Variant(Internal.VariantHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A string variant.
        /// </summary>
        public static Variant NewString(string value) => new(Internal.VariantOwnedHandle.FromUnowned(g_variant_new_string(value)));

        public string GetString() => Marshal.PtrToStringUTF8(g_variant_get_string(Handle, IntPtr.Zero)) ?? "";

        public void Dispose() => Handle.Dispose();

        [DllImport("GLib")] private static extern IntPtr g_variant_new_string([MarshalAs(UnmanagedType.LPUTF8Str)] string value);
        [DllImport("GLib")] private static extern IntPtr g_variant_get_string(Internal.VariantHandle value, IntPtr length);
    }
}
