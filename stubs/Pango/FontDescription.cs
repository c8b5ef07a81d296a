// Stand-in for the Pango binding package: PangoFontDescription, a font's family, style and size.
using System;
using System.Runtime.InteropServices;

namespace Pango
{
    public class FontDescription
    {
        public Internal.FontDescriptionHandle Handle { get; }

        public FontDescription(Internal.FontDescriptionOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// A copy of a description that native code lends, for example from a GValue.
        /// </summary>
        public FontDescription(IntPtr ptr) : this(new Internal.FontDescriptionOwnedHandle(pango_font_description_copy(ptr)))
        {
        }

        public static FontDescription FromString(string str) => new(new Internal.FontDescriptionOwnedHandle(pango_font_description_from_string(str)));

        public string? GetFamily() => Marshal.PtrToStringUTF8(pango_font_description_get_family(Handle));

        /// <summary>
        /// The size in Pango units, 1024 to the point.
        /// </summary>
        public int GetSize() => pango_font_description_get_size(Handle);

        [DllImport("Pango")] private static extern IntPtr pango_font_description_copy(IntPtr desc);
        [DllImport("Pango")] private static extern IntPtr pango_font_description_from_string([MarshalAs(UnmanagedType.LPUTF8Str)] string str);
        [DllImport("Pango")] private static extern IntPtr pango_font_description_get_family(Internal.FontDescriptionHandle desc);
        [DllImport("Pango")] private static extern int pango_font_description_get_size(Internal.FontDescriptionHandle desc);
    }
}

namespace Pango.Internal
{
    public abstract class FontDescriptionHandle : SafeHandle
    {
        protected FontDescriptionHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;
    }

    public class FontDescriptionOwnedHandle : FontDescriptionHandle
    {
        public FontDescriptionOwnedHandle() : base(true) { }

        public FontDescriptionOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            pango_font_description_free(handle);
            return true;
        }

        [DllImport("Pango")] private static extern void pango_font_description_free(IntPtr desc);
    }
}
