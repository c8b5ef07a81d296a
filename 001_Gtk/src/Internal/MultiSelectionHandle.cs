/*
 * Typed GObject handle for a multi-selection object pointer that adds nothing beyond its base
 * constructor.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	[System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1806")]
	public class MultiSelectionHandle : GObject.Internal.ObjectHandle {
		public MultiSelectionHandle (IntPtr handle) : base (handle) {}
	}
}
