// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): the wrapper of a
// GdkContentProvider.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    public class ContentProvider : GObject.Object
    {
        protected internal ContentProvider(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => gdk_content_provider_get_type();

        /// <summary>
        /// A provider of a copy of value.
        /// </summary>
        public static ContentProvider NewForValue(GObject.Value value)
        {
            return new ContentProvider(gdk_content_provider_new_for_value(value.Handle), true);
        }

        [DllImport("Gdk")] private static extern nuint gdk_content_provider_get_type();
        [DllImport("Gdk")] private static extern IntPtr gdk_content_provider_new_for_value(GObject.Internal.ValueHandle value);
    }
}
