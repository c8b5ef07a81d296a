/*
 * Bit sets for dialog creation and for which parts of a font a font chooser lets the user pick.
 */
#pragma warning disable CS1591

namespace Gtk
{
	[System.Flags]
	public enum DialogFlags : uint
	{
		Modal = 1,
		DestroyWithParent = 2,
		UseHeaderBar = 4
	}

	[System.Flags]
	public enum FontChooserLevel : uint
	{
		/// <summary>
		/// Family is zero, so it is the level left when no other bit is set.
		/// </summary>
		Family = 0,
		Style = 1,
		Size = 2,
		Variations = 4,
		Features = 8
	}
}
