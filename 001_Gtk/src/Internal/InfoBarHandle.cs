/*
 * Gives a native pointer the WidgetHandle subclass type InfoBarHandle, adding no behavior.
 */
using System;
using System.Runtime.CompilerServices;

namespace Gtk.Internal
{
	public class InfoBarHandle : Gtk.Internal.WidgetHandle
	{
		public InfoBarHandle(nint handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}
	}
}
