using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// GtkPageRange { int start; int end; }, pages counted from 0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PageRangeData {
		public int Start;
		public int End;
	}
}
