using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// GtkBuildableIface { GTypeInterface g_iface; and ten virtual functions: set_id, get_id,
	/// add_child, set_buildable_property, construct_child, custom_tag_start, custom_tag_end,
	/// custom_finished, parser_finished, get_internal_child }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BuildableIfaceData {
		public nuint GType;
		public nuint GInstanceType;
		public IntPtr SetId;
		public IntPtr GetId;
		public IntPtr AddChild;
		public IntPtr SetBuildableProperty;
		public IntPtr ConstructChild;
		public IntPtr CustomTagStart;
		public IntPtr CustomTagEnd;
		public IntPtr CustomFinished;
		public IntPtr ParserFinished;
		public IntPtr GetInternalChild;
	}

	public class BuildableIfaceOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public BuildableIfaceOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zero-filled structure with GLib.
		/// </summary>
		public static BuildableIfaceOwnedHandle Create ()
		{
			return new BuildableIfaceOwnedHandle (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BuildableIfaceData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
