/*
 * Kinds of tablet pad control that an action can be bound to.
 */
#pragma warning disable CS1591

namespace Gtk
{
	public enum PadActionType
	{
		Button = 0,
		Ring = 1,
		Strip = 2
	}
}
