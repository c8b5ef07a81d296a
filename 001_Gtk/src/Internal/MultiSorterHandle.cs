/*
 * Typed handle for a multi-sorter object, sharing all behaviour with the sorter handle it derives
 * from.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	[System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1806")]
	public class MultiSorterHandle : SorterHandle {
		public MultiSorterHandle (IntPtr handle) : base (handle) {}
	}
}
