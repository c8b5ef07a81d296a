// Stand-in for the Gio binding package: GFile, GListModel and GListStore over libgio.
using System;
using System.Runtime.InteropServices;

namespace Gio
{
    public interface File : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => FileHelper.GetGType();

        string? GetPath();
    }

    /// <summary>
    /// The class behind File for any native GFile.
    /// </summary>
    public class FileHelper : GObject.Object, File
    {
        protected internal FileHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_file_get_type();

        public static File NewForPath(string path)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<FileHelper>(g_file_new_for_path(path), true);
        }

        public string? GetPath()
        {
            using var path = new GLib.Internal.NullableUtf8StringOwnedHandle(g_file_get_path(Handle));
            return path.ConvertToString();
        }

        [DllImport("Gio")] private static extern nuint g_file_get_type();
        [DllImport("Gio")] private static extern IntPtr g_file_new_for_path(string path);
        [DllImport("Gio")] private static extern IntPtr g_file_get_path(IntPtr file);
    }

    public interface ListModel : GObject.NativeObject
    {
        static GObject.Type GObject.GTypeProvider.GetGType() => g_list_model_get_type();

        uint GetNItems() => g_list_model_get_n_items(((GObject.Object)this).Handle);

        /// <summary>
        /// The item at position, or null past the end.
        /// </summary>
        GObject.Object? GetObject(uint position)
        {
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<GObject.Object>(
                g_list_model_get_item(((GObject.Object)this).Handle, position), true);
        }

        /// <summary>
        /// items-changed (position, removed, added); Args[0] is the model.
        /// </summary>
        public sealed class ItemsChangedSignalArgs : GObject.SignalArgs
        {
            public uint Position => Extract<uint>(Args[1]);
            public uint Removed => Extract<uint>(Args[2]);
            public uint Added => Extract<uint>(Args[3]);
        }

        [DllImport("Gio")] private static extern nuint g_list_model_get_type();
        [DllImport("Gio")] private static extern uint g_list_model_get_n_items(IntPtr list);
        [DllImport("Gio")] private static extern IntPtr g_list_model_get_item(IntPtr list, uint position);
    }

    /// <summary>
    /// The class behind ListModel for any native GListModel.
    /// </summary>
    public class ListModelHelper : GObject.Object, ListModel
    {
        protected internal ListModelHelper(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
    }

    /// <summary>
    /// Only New and Append are here; GIO's GListStore also offers insert, remove, remove-all and
    /// sort calls, which this stub leaves out.
    /// </summary>
    public class ListStore : GObject.Object, ListModel
    {
        protected internal ListStore(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }

        public static new GObject.Type GetGType() => g_list_store_get_type();

        public static ListStore New(GObject.Type itemType)
        {
            return new ListStore(g_list_store_new(itemType.Value), true);
        }

        public void Append(GObject.Object item) => g_list_store_append(Handle, item.Handle);

        [DllImport("Gio")] private static extern nuint g_list_store_get_type();
        [DllImport("Gio")] private static extern IntPtr g_list_store_new(nuint itemType);
        [DllImport("Gio")] private static extern void g_list_store_append(IntPtr store, IntPtr item);
    }
}
