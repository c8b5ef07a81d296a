/*
 * Wraps GTK paper sizes, which are boxed native structures reached through SafeHandle subclasses.
 * New turns the name into a temporary UTF-8 handle and returns a paper size on an owned handle;
 * owned handles free the structure when released. Unowned handles refuse to free and can produce
 * an owned copy. GetName and IsEqual call straight into the native functions.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.PaperSize — a paper size by name, such as "iso_a4", and its dimensions</para>
	/// </summary>
	public sealed class PaperSize
	{
		public Gtk.Internal.PaperSizeHandle Handle { get; }

		public PaperSize(Gtk.Internal.PaperSizeHandle handle)
		{
			Handle = handle;
		}

		public static GObject.Type GetGType() => Gtk.Internal.PaperSize.GetGType();

		/// <summary>
		/// A paper size of a PWG 5101.1-2002 name ("iso_a4", "na_letter"); null gives the locale's
		/// default paper size.
		/// </summary>
		public static Gtk.PaperSize New(string? name)
		{
			// The using disposes the temporary name string when New returns; a null name becomes a
			// null-capable handle rather than an error.
			using var nameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name);
			return new Gtk.PaperSize(Gtk.Internal.PaperSize.New(nameOwnedHandle));
		}

		public string GetName()
		{
			// The returned handle does not own the native string, so it is only converted to a
			// managed string and nothing is freed.
			return Gtk.Internal.PaperSize.GetName(Handle).ConvertToString();
		}

		public bool IsEqual(Gtk.PaperSize size2)
		{
			// Compares the two native structures through GTK, not the handle objects or their
			// pointers.
			return Gtk.Internal.PaperSize.IsEqual(Handle, size2.Handle);
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public abstract class PaperSizeHandle : SafeHandle
	{
		/// <summary>
		/// A zero pointer counts as invalid, and SafeHandle never calls ReleaseHandle on an invalid
		/// handle.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected PaperSizeHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}

	public class PaperSizeOwnedHandle : PaperSizeHandle
	{
		public PaperSizeOwnedHandle() : base(true) { }

		/// <summary>
		/// Takes ownership of ptr; ReleaseHandle frees it at most once, when the handle is disposed
		/// or finalized.
		/// </summary>
		public PaperSizeOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			Gtk.Internal.PaperSize.Free(handle);
			return true;
		}
	}

	public class PaperSizeUnownedHandle : PaperSizeHandle
	{
		public PaperSizeUnownedHandle() : base(false) { }

		public PaperSizeUnownedHandle(IntPtr ptr) : base(false) => SetHandle(ptr);

		/// <summary>
		/// A copy of the paper size that the new handle owns.
		/// </summary>
		public PaperSizeOwnedHandle OwnedCopy() => Gtk.Internal.PaperSize.Copy(handle);

		/// <summary>
		/// Built with ownsHandle false, so SafeHandle does not call this; the throw only guards
		/// against such a call.
		/// </summary>
		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

	public class PaperSize
	{
		[DllImport("Gtk", EntryPoint = "gtk_paper_size_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_paper_size_new")]
		public static extern PaperSizeOwnedHandle New(GLib.Internal.NullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_paper_size_copy")]
		public static extern PaperSizeOwnedHandle Copy(IntPtr other);

		[DllImport("Gtk", EntryPoint = "gtk_paper_size_free")]
		public static extern void Free(IntPtr size);

		[DllImport("Gtk", EntryPoint = "gtk_paper_size_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(PaperSizeHandle size);

		[DllImport("Gtk", EntryPoint = "gtk_paper_size_is_equal")]
		public static extern bool IsEqual(PaperSizeHandle size1, PaperSizeHandle size2);
	}
}
