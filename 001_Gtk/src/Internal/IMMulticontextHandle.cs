/*
 * Gives a native pointer the IMContextHandle subclass type IMMulticontextHandle, adding no members
 * of its own.
 */
using System;
using System.Runtime.CompilerServices;

namespace Gtk.Internal
{
	public class IMMulticontextHandle : Gtk.Internal.IMContextHandle
	{
		public IMMulticontextHandle(nint handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}
	}
}
