/*
 * Typed handle for a never-trigger object, built on the shortcut-trigger handle.
 */
using System;

#nullable enable
namespace Gtk.Internal {
	[System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Performance", "CA1806")]
	public class NeverTriggerHandle : ShortcutTriggerHandle {
		public NeverTriggerHandle (IntPtr handle) : base (handle) {}
	}
}
