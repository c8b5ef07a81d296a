/*
 * Binds the native GtkTextTagTable calls and supplies a handle type for table instances. Tags are
 * added, looked up by name and removed through raw pointers, while For builds an owned handle for
 * a new table of a managed type.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class TextTagTableHandle : GObject.Internal.ObjectHandle {
		public TextTagTableHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle takes over its
		/// reference.
		/// </summary>
		public static TextTagTableHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : Gtk.TextTagTable
		{
			// The GType comes from the type dictionary for typeof(T), so a managed subclass of
			// TextTagTable resolves to its own registered type.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new TextTagTableHandle (ptr, true);
		}
	}

	public class TextTagTable {
		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_new")]
		public static extern IntPtr New();

		/// <summary>
		/// Returns false when a tag of the same name is already in the table.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_add")]
		public static extern bool Add(IntPtr table, IntPtr tag);

		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_foreach")]
		public static extern void Foreach(IntPtr table, Gtk.Internal.TextTagTableForeach func, IntPtr data);

		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_get_size")]
		public static extern int GetSize(IntPtr table);

		/// <summary>
		/// Returns zero when no tag has that name.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_lookup")]
		public static extern IntPtr Lookup(IntPtr table, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_text_tag_table_remove")]
		public static extern void Remove(IntPtr table, IntPtr tag);
	}
}
