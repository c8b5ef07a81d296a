/*
 * Mirrors the native GtkBuildableParser struct as eight pointer-sized slots: four callbacks and
 * four padding entries. A GLib-allocated copy is wrapped in a SafeHandle that frees it on release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// GtkBuildableParser { start_element; end_element; text; error; gpointer padding[4]; }.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BuildableParserData {
		public IntPtr StartElement;
		public IntPtr EndElement;
		public IntPtr Text;
		public IntPtr Error;
		/// <summary>
		/// The padding slots keep the managed size equal to the native one: eight pointers, or 64
		/// bytes in a 64-bit process.
		/// </summary>
		public IntPtr Padding0;
		public IntPtr Padding1;
		public IntPtr Padding2;
		public IntPtr Padding3;
	}

	public class BuildableParserOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public BuildableParserOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates one zero-filled structure with GLib.
		/// </summary>
		public static BuildableParserOwnedHandle Create ()
		{
			// The size comes from Marshal.SizeOf of the struct, padding included.
			return new BuildableParserOwnedHandle (GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BuildableParserData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
