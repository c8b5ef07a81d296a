#pragma warning disable CS1591

namespace Gtk
{
	public enum StringFilterMatchMode
	{
		Exact = 0,
		Substring = 1,
		Prefix = 2
	}

	public enum SorterChange
	{
		Different = 0,
		Inverted = 1,
		LessStrict = 2,
		MoreStrict = 3
	}

	public enum SorterOrder
	{
		Partial = 0,
		None = 1,
		Total = 2
	}

	public enum Ordering
	{
		Smaller = -1,
		Equal = 0,
		Larger = 1
	}

	/// <summary>
	/// GTK 4.12's tab behaviour of list widgets (not in the 4.8 gir; values from GTK 4.12).
	/// </summary>
	public enum ListTabBehavior
	{
		All = 0,
		Item = 1,
		Cell = 2
	}

	/// <summary>
	/// GTK 4.12's flags for scrolling a list to an item (not in the 4.8 gir; values from GTK 4.12).
	/// </summary>
	[System.Flags]
	public enum ListScrollFlags : uint
	{
		None = 0,
		Focus = 1,
		Select = 2
	}
}
