/*
 * Typed handle for a named-action object, built on the shortcut-action handle.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	[System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1806")]
	public class NamedActionHandle : ShortcutActionHandle {
		public NamedActionHandle (IntPtr handle) : base (handle) {}
	}
}
