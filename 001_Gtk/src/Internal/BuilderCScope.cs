using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class BuilderCScopeHandle : GObject.Internal.ObjectHandle {
		public BuilderCScopeHandle (IntPtr handle) : base (handle) {}
		public BuilderCScopeHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}
	}

	/// <summary>
	/// GtkBuilderCScopeClass { GObjectClass parent_class; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BuilderCScopeClassData {
		public GObject.Internal.ObjectClassData ParentClass;
	}

	public class BuilderCScopeClassOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public BuilderCScopeClassOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zero-filled structure with GLib.
		/// </summary>
		public static BuilderCScopeClassOwnedHandle Create ()
		{
			return new BuilderCScopeClassOwnedHandle (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BuilderCScopeClassData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class BuilderCScope {
		[DllImport("Gtk", EntryPoint = "gtk_builder_cscope_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new reference, which the caller owns.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_cscope_new")]
		public static extern nint New();

		/// <summary>
		/// The scope copies the name and keeps the function pointer for its lifetime; closures
		/// made from it keep the pointer longer.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_cscope_add_callback_symbol")]
		public static extern void AddCallbackSymbol(nint self, GLib.Internal.NonNullableUtf8StringHandle callbackName, GObject.Internal.Callback callbackSymbol);
	}
}
