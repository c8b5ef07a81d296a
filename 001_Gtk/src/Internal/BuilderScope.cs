/*
 * Mirrors the GtkBuilderScope interface vtable: a two-field GTypeInterface header followed by
 * three function pointers. A SafeHandle allocates one such block with GLib and frees it on
 * release. BuilderScope exposes only the interface GType.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// GtkBuilderScopeInterface { GTypeInterface g_iface; get_type_from_name;
	/// get_type_from_function; create_closure; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BuilderScopeInterfaceData {
		/// <summary>
		/// GType and GInstanceType together stand for the GTypeInterface header and must stay
		/// first.
		/// </summary>
		public nuint GType;
		public nuint GInstanceType;
		/// <summary>
		/// The three function pointers follow in native order; reordering them would shift every
		/// slot.
		/// </summary>
		public IntPtr GetTypeFromName;
		public IntPtr GetTypeFromFunction;
		public IntPtr CreateClosure;
	}

	public class BuilderScopeInterfaceOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public BuilderScopeInterfaceOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zero-filled structure with GLib.
		/// </summary>
		public static BuilderScopeInterfaceOwnedHandle Create ()
		{
			// The size covers two nuint fields and three pointers.
			return new BuilderScopeInterfaceOwnedHandle (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BuilderScopeInterfaceData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class BuilderScope {
		[DllImport("Gtk", EntryPoint = "gtk_builder_scope_get_type")]
		public static extern nuint GetGType();
	}
}
