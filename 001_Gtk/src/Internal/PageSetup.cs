/*
 * Binds GtkPageSetup, which holds the page orientation, paper size and margins used for printing.
 * PageSetupHandle creates or wraps an instance, and each PageSetup entry point takes that
 * instance's raw pointer as its first argument. Measurements go in and out as doubles, in the
 * Gtk.Unit passed with each call. The file and key-file loaders and savers report failure through
 * a boolean or null result plus an out GError handle.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Handle of a GtkPageSetup; a page setup is a plain GObject, never floating.
	/// </summary>
	public class PageSetupHandle : GObject.Internal.ObjectHandle {
		/// <summary>
		/// Ownership follows the ObjectHandle default; use the two-argument form to state it
		/// explicitly.
		/// </summary>
		public PageSetupHandle (IntPtr handle) : base (handle) {}
		public PageSetupHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new instance of T's GType; its only reference passes to the wrapper.
		/// </summary>
		public static PageSetupHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : GObject.Object
		{
			// Maps the managed type T to its GType through the type dictionary, then builds the
			// object with the given construct properties.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new PageSetupHandle (ptr, true);
		}
	}

	public class PageSetup {
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_new")]
		public static extern IntPtr New();

		/// <summary>
		/// On failure GTK returns a null pointer and fills error; the file name is marshaled as a
		/// platform string, not as UTF-8.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_new_from_file")]
		public static extern IntPtr NewFromFile(GLib.Internal.NonNullablePlatformStringHandle fileName, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_new_from_gvariant")]
		public static extern IntPtr NewFromGvariant(GLib.Internal.VariantHandle variant);

		/// <summary>
		/// A null group name makes GTK read its default group.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_new_from_key_file")]
		public static extern IntPtr NewFromKeyFile(GLib.Internal.KeyFileHandle keyFile, GLib.Internal.NullableUtf8StringHandle groupName, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns a new, independent page setup with its own reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_copy")]
		public static extern IntPtr Copy(IntPtr other);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_bottom_margin")]
		public static extern double GetBottomMargin(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_left_margin")]
		public static extern double GetLeftMargin(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_orientation")]
		public static extern Gtk.PageOrientation GetOrientation(IntPtr setup);

		/// <summary>
		/// The page size leaves out the margins, whereas the paper size in the calls below covers
		/// the whole sheet; both follow the orientation.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_page_height")]
		public static extern double GetPageHeight(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_page_width")]
		public static extern double GetPageWidth(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_paper_height")]
		public static extern double GetPaperHeight(IntPtr setup, Gtk.Unit unit);

		/// <summary>
		/// The paper size belongs to the page setup.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_paper_size")]
		public static extern Gtk.Internal.PaperSizeUnownedHandle GetPaperSize(IntPtr setup);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_paper_width")]
		public static extern double GetPaperWidth(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_right_margin")]
		public static extern double GetRightMargin(IntPtr setup, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_get_top_margin")]
		public static extern double GetTopMargin(IntPtr setup, Gtk.Unit unit);

		/// <summary>
		/// Loads into the existing setup; returns false and fills error when reading fails.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_load_file")]
		public static extern bool LoadFile(IntPtr setup, GLib.Internal.NonNullablePlatformStringHandle fileName, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_load_key_file")]
		public static extern bool LoadKeyFile(IntPtr setup, GLib.Internal.KeyFileHandle keyFile, GLib.Internal.NullableUtf8StringHandle groupName, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_bottom_margin")]
		public static extern void SetBottomMargin(IntPtr setup, double margin, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_left_margin")]
		public static extern void SetLeftMargin(IntPtr setup, double margin, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_orientation")]
		public static extern void SetOrientation(IntPtr setup, Gtk.PageOrientation orientation);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_paper_size")]
		public static extern void SetPaperSize(IntPtr setup, Gtk.Internal.PaperSizeHandle size);

		/// <summary>
		/// Besides setting the paper size, this replaces all four margins with that paper size's
		/// defaults.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_paper_size_and_default_margins")]
		public static extern void SetPaperSizeAndDefaultMargins(IntPtr setup, Gtk.Internal.PaperSizeHandle size);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_right_margin")]
		public static extern void SetRightMargin(IntPtr setup, double margin, Gtk.Unit unit);

		[DllImport("Gtk", EntryPoint = "gtk_page_setup_set_top_margin")]
		public static extern void SetTopMargin(IntPtr setup, double margin, Gtk.Unit unit);

		/// <summary>
		/// Returns false and fills error when the file cannot be written.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_to_file")]
		public static extern bool ToFile(IntPtr setup, GLib.Internal.NonNullablePlatformStringHandle fileName, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns a new floating variant.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_to_gvariant")]
		public static extern GLib.Internal.VariantUnownedHandle ToGvariant(IntPtr setup);

		/// <summary>
		/// Writes into the caller's key file without saving it to disk; a null group name uses
		/// GTK's default group.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_page_setup_to_key_file")]
		public static extern void ToKeyFile(IntPtr setup, GLib.Internal.KeyFileHandle keyFile, GLib.Internal.NullableUtf8StringHandle groupName);
	}
}
