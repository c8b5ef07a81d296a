/*
 * Subclasses ShortcutTriggerHandle without new members, passing the native pointer and ownership
 * flag to its base.
 */
using System;
using System.Runtime.CompilerServices;

namespace Gtk.Internal
{
	public class KeyvalTriggerHandle : Gtk.Internal.ShortcutTriggerHandle
	{
		public KeyvalTriggerHandle(nint handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}
	}
}
