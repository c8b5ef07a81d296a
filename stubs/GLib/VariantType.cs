// Stand-in for the GLib binding package: GVariantType over libglib.
using System;
using System.Runtime.InteropServices;

namespace GLib
{
    public class VariantType : IDisposable
    {
        private readonly Internal.VariantTypeOwnedHandle handle;

        private VariantType(Internal.VariantTypeOwnedHandle handle)
        {
            this.handle = handle;
        }

        public IntPtr Handle => handle.DangerousGetHandle();

        /// <summary>
        /// The type of a type string such as "s" or "d".
        /// </summary>
        public static VariantType New(string typeString) => new(new Internal.VariantTypeOwnedHandle(g_variant_type_new(typeString)));

        public void Dispose() => handle.Dispose();

        [DllImport("GLib")] private static extern IntPtr g_variant_type_new(string typeString);
    }
}

namespace GLib.Internal
{
    public class VariantTypeOwnedHandle : SafeHandle
    {
        public VariantTypeOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            g_variant_type_free(handle);
            return true;
        }

        [DllImport("GLib")] private static extern void g_variant_type_free(IntPtr type);
    }
}
