#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.PrintSettings — the settings of a print job as key-value pairs: printer, output
	/// file, page ranges and the like</para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.PrintSettingsHandle>]
	public class PrintSettings : GObject.Object, GObject.InstanceFactory
	{
		protected internal PrintSettings(Gtk.Internal.PrintSettingsHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.PrintSettings.GetGType();

		/// <summary>
		/// Print settings are not floating: the only reference passes to the toggle reference.
		/// </summary>
		public static Gtk.PrintSettings New()
		{
			var ptr = Gtk.Internal.PrintSettings.New();
			var instance = new Gtk.PrintSettings(new Gtk.Internal.PrintSettingsHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}

		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.PrintSettings(new Gtk.Internal.PrintSettingsHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// The value of key ("output-uri", "page-ranges", ...), or null when it is not set.
		/// </summary>
		public string? Get(string key)
		{
			using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
			var result = Gtk.Internal.PrintSettings.Get(this.Handle.DangerousGetHandle(), keyOwnedHandle);
			return result.ConvertToString();
		}

		/// <summary>
		/// Sets key to value; a null value unsets it.
		/// </summary>
		public void Set(string key, string? value)
		{
			using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
			using var valueOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(value);
			Gtk.Internal.PrintSettings.Set(this.Handle.DangerousGetHandle(), keyOwnedHandle, valueOwnedHandle);
		}

		/// <summary>
		/// The page ranges of the "page-ranges" key, each a copy that the caller owns.
		/// </summary>
		public Gtk.PageRange[] GetPageRanges()
		{
			var ptr = Gtk.Internal.PrintSettings.GetPageRanges(this.Handle.DangerousGetHandle(), out int numRanges);
			int size = System.Runtime.InteropServices.Marshal.SizeOf<Gtk.Internal.PageRangeData>();
			var result = new Gtk.PageRange[numRanges];
			for (int i = 0; i < numRanges; i++)
			{
				using var element = new Gtk.Internal.PageRangeUnownedHandle(ptr + i * size);
				result[i] = new Gtk.PageRange(element.Copy());
			}
			GLib.Functions.Free(ptr);
			return result;
		}

		/// <summary>
		/// Stores the ranges in the "page-ranges" key; GTK keeps no pointer to them.
		/// </summary>
		public void SetPageRanges(Gtk.PageRange[] pageRanges)
		{
			int size = System.Runtime.InteropServices.Marshal.SizeOf<Gtk.Internal.PageRangeData>();
			var ptr = GLib.Functions.MallocN((nuint) System.Math.Max(1, pageRanges.Length), (nuint) size);
			try
			{
				for (int i = 0; i < pageRanges.Length; i++)
					pageRanges[i].Handle.CopyTo(ptr + i * size);
				Gtk.Internal.PrintSettings.SetPageRanges(this.Handle.DangerousGetHandle(), ptr, pageRanges.Length);
			}
			finally
			{
				GLib.Functions.Free(ptr);
			}
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class PrintSettingsHandle : GObject.Internal.ObjectHandle
	{
		public PrintSettingsHandle(IntPtr handle) : base(handle) { }
	}

	public class PrintSettings
	{
		[DllImport("Gtk", EntryPoint = "gtk_print_settings_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_print_settings_new")]
		public static extern nint New();

		[DllImport("Gtk", EntryPoint = "gtk_print_settings_get")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle Get(nint settings, GLib.Internal.NonNullableUtf8StringHandle key);

		[DllImport("Gtk", EntryPoint = "gtk_print_settings_set")]
		public static extern void Set(nint settings, GLib.Internal.NonNullableUtf8StringHandle key, GLib.Internal.NullableUtf8StringHandle value);

		/// <summary>
		/// Returns a new array of numRanges GtkPageRange, to be freed with g_free.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_print_settings_get_page_ranges")]
		public static extern nint GetPageRanges(nint settings, out int numRanges);

		[DllImport("Gtk", EntryPoint = "gtk_print_settings_set_page_ranges")]
		public static extern void SetPageRanges(nint settings, nint pageRanges, int numRanges);
	}
}
