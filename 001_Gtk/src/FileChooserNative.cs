/*
 * Wraps GTK's native file chooser dialog. It is created with a title, an optional parent, an
 * action and two button labels. It offers the chooser calls FileDialog.SaveAsync makes: adding
 * filters, reading the chosen file, setting a suggested name and setting a start folder. Those
 * calls use the GtkFileChooser interface functions in Gtk.Internal.FileChooser, passing the
 * dialog's own pointer as the chooser. Strings are copied into UTF-8 handles that last only for
 * one native call, and a GLib error from the folder call is raised as an exception.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.FileChooserNative — A native file chooser dialog, when available</para>
	/// <para>
	/// Without a desktop portal GTK shows its own file chooser dialog in its place.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.FileChooserNativeHandle>]
	public class FileChooserNative : Gtk.NativeDialog, GObject.InstanceFactory
	{
		protected internal FileChooserNative(Gtk.Internal.FileChooserNativeHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.FileChooserNative.GetGType();

		/// <summary>
		/// The dialog is not floating: its only reference passes to the toggle reference.
		/// </summary>
		public static Gtk.FileChooserNative New(string? title, Gtk.Window? parent, Gtk.FileChooserAction action, string? acceptLabel, string? cancelLabel)
		{
			// The using declarations keep the three UTF-8 copies alive until New returns, which is
			// after the native constructor has read them.
			using var titleOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(title);
			using var acceptLabelOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(acceptLabel);
			using var cancelLabelOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(cancelLabel);
			// With no parent window, a zero pointer is passed in its place.
			var ptr = Gtk.Internal.FileChooserNative.New(titleOwnedHandle, parent?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero, action, acceptLabelOwnedHandle, cancelLabelOwnedHandle);
			var instance = new Gtk.FileChooserNative(new Gtk.Internal.FileChooserNativeHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			// Releasing the constructor's reference leaves the toggle reference holding the
			// dialog.
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		/// <summary>
		/// The ownership flag is ignored. No reference is dropped, unlike in New.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.FileChooserNative(new Gtk.Internal.FileChooserNativeHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		public void AddFilter(Gtk.FileFilter filter)
		{
			// Only the filter's pointer is passed on. This wrapper keeps no managed reference to
			// the filter object.
			Gtk.Internal.FileChooser.AddFilter(this.Handle.DangerousGetHandle(), filter.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// The chosen file, which the returned wrapper owns, or null.
		/// </summary>
		public Gio.File? GetFile()
		{
			var result = Gtk.Internal.FileChooser.GetFile(this.Handle.DangerousGetHandle());
			// true gives the returned reference to the new wrapper. A zero pointer, when no file
			// was chosen, becomes null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.FileHelper>(result, true);
		}

		public void SetCurrentName(string name)
		{
			// The name's UTF-8 copy is released when the method returns.
			using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
			Gtk.Internal.FileChooser.SetCurrentName(this.Handle.DangerousGetHandle(), nameOwnedHandle);
		}

		/// <summary>
		/// A folder that can't be shown gives the binding's error.
		/// </summary>
		public bool SetCurrentFolder(Gio.File? file)
		{
			// The file is cast to GObject.Object to reach its handle, and a null file becomes a
			// zero pointer. The out error handle stays invalid when GTK reports no error.
			var result = Gtk.Internal.FileChooser.SetCurrentFolder(this.Handle.DangerousGetHandle(), (file as GObject.Object)?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero, out var error);
			// A reported error is thrown as GException, so the caller gets the exception instead
			// of the boolean result.
			if (!error.IsInvalid)
				throw new GLib.GException(error);
			return result;
		}
	}
}

namespace Gtk.Internal
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Entry points for the dialog type itself. The chooser operations are in the FileChooser class
	/// below.
	/// </summary>
	public class FileChooserNative
	{
		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_native_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_native_new")]
		public static extern nint New(GLib.Internal.NullableUtf8StringHandle title, nint parent, Gtk.FileChooserAction action, GLib.Internal.NullableUtf8StringHandle acceptLabel, GLib.Internal.NullableUtf8StringHandle cancelLabel);
	}

	/// <summary>
	/// The GtkFileChooser interface, which GtkFileChooserNative implements.
	/// </summary>
	public class FileChooser
	{
		/// <summary>
		/// Each entry takes the dialog pointer as its chooser argument, because these are interface
		/// functions.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_add_filter")]
		public static extern void AddFilter(nint chooser, nint filter);

		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_get_file")]
		public static extern nint GetFile(nint chooser);

		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_set_current_name")]
		public static extern void SetCurrentName(nint chooser, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_file_chooser_set_current_folder")]
		public static extern bool SetCurrentFolder(nint chooser, nint file, out GLib.Internal.ErrorOwnedHandle error);
	}
}
