/*
 * Subclasses WidgetHandle with no added members; the constructor only forwards the pointer and
 * ownership flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace Gtk.Internal
{
	public class InscriptionHandle : Gtk.Internal.WidgetHandle
	{
		public InscriptionHandle(nint handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}
	}
}
