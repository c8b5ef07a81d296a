using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// A GtkBuildableParseContext belongs to the builder that parses; the handle only points at
	/// it and frees nothing.
	/// </summary>
	public class BuildableParseContextOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		public BuildableParseContextOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle () => true;
	}

	public class BuildableParseContext {
		[DllImport("Gtk", EntryPoint = "gtk_buildable_parse_context_get_element")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetElement(BuildableParseContextOwnedHandle context);

		/// <summary>
		/// The array is the context's; it changes as parsing goes on.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_buildable_parse_context_get_element_stack")]
		public static extern GLib.Internal.PtrArrayUnownedHandle GetElementStack(BuildableParseContextOwnedHandle context);

		[DllImport("Gtk", EntryPoint = "gtk_buildable_parse_context_get_position")]
		public static extern void GetPosition(BuildableParseContextOwnedHandle context, out int lineNumber, out int charNumber);

		[DllImport("Gtk", EntryPoint = "gtk_buildable_parse_context_pop")]
		public static extern nint Pop(BuildableParseContextOwnedHandle context);

		[DllImport("Gtk", EntryPoint = "gtk_buildable_parse_context_push")]
		public static extern void Push(BuildableParseContextOwnedHandle context, BuildableParserOwnedHandle parser, nint userData);
	}
}
