/*
 * Wraps GTK's file filter, which restricts a chooser's listing to files matching glob patterns and
 * shows the filter under a name. New creates the native filter and binds it with a toggle
 * reference. AddPattern and SetName copy their string into a UTF-8 handle that lives only for the
 * native call. FileDialog casts its filter list items to this type before passing them to
 * FileChooserNative.AddFilter.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.FileFilter — Filtering files</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.FileFilterHandle>]
	public class FileFilter : GObject.Object, GObject.InstanceFactory
	{
		protected internal FileFilter(Gtk.Internal.FileFilterHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.FileFilter.GetGType();

		/// <summary>
		/// A file filter is not floating: its only reference passes to the toggle reference.
		/// </summary>
		public static Gtk.FileFilter New()
		{
			var ptr = Gtk.Internal.FileFilter.New();
			var instance = new Gtk.FileFilter(new Gtk.Internal.FileFilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			// Drops the creation reference, so the native filter's lifetime follows the toggle
			// reference to this wrapper.
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		/// <summary>
		/// The ownership flag is unused, and no reference is released on this path.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.FileFilter(new Gtk.Internal.FileFilterHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		public void AddPattern(string pattern)
		{
			// The pattern's UTF-8 copy is disposed once the native call returns.
			using var patternOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(pattern);
			Gtk.Internal.FileFilter.AddPattern(this.Handle.DangerousGetHandle(), patternOwnedHandle);
		}

		public void SetName(string? name)
		{
			// This string may be null, unlike the pattern, which uses the non-nullable handle.
			using var nameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name);
			Gtk.Internal.FileFilter.SetName(this.Handle.DangerousGetHandle(), nameOwnedHandle);
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	public class FileFilter
	{
		[DllImport("Gtk", EntryPoint = "gtk_file_filter_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_file_filter_new")]
		public static extern nint New();

		[DllImport("Gtk", EntryPoint = "gtk_file_filter_add_pattern")]
		public static extern void AddPattern(nint filter, GLib.Internal.NonNullableUtf8StringHandle pattern);

		[DllImport("Gtk", EntryPoint = "gtk_file_filter_set_name")]
		public static extern void SetName(nint filter, GLib.Internal.NullableUtf8StringHandle name);
	}
}
