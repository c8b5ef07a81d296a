/*
 * Enums for widget layout and behaviour: baselines, edge positions, scroll policies, corners,
 * packing, text justification and wrapping, popover menu flags, cursor movement steps and scroll
 * types.
 */
namespace Gtk
{
	public enum BaselinePosition
	{
		Top = 0,
		Center = 1,
		Bottom = 2
	}

	public enum PositionType
	{
		Left = 0,
		Right = 1,
		Top = 2,
		Bottom = 3
	}

	public enum PolicyType
	{
		Always = 0,
		Automatic = 1,
		Never = 2,
		External = 3
	}

	public enum CornerType
	{
		TopLeft = 0,
		BottomLeft = 1,
		TopRight = 2,
		BottomRight = 3
	}

	public enum PackType
	{
		Start = 0,
		End = 1
	}

	public enum ScrollablePolicy
	{
		Minimum = 0,
		Natural = 1
	}

	public enum Justification
	{
		Left = 0,
		Right = 1,
		Center = 2,
		Fill = 3
	}

	public enum NaturalWrapMode
	{
		Inherit = 0,
		None = 1,
		Word = 2
	}

	/// <summary>
	/// Nested is the only bit, so a value is either 0 or 1.
	/// </summary>
	[System.Flags]
	public enum PopoverMenuFlags : uint
	{
		Nested = 1
	}

	public enum MovementStep
	{
		LogicalPositions = 0,
		VisualPositions = 1,
		Words = 2,
		DisplayLines = 3,
		DisplayLineEnds = 4,
		Paragraphs = 5,
		ParagraphEnds = 6,
		Pages = 7,
		BufferEnds = 8,
		HorizontalPages = 9
	}

	/// <summary>
	/// Jump moves to a given position. Start and End go to the two ends. The other non-None values
	/// move one step or one page in a direction.
	/// </summary>
	public enum ScrollType
	{
		None = 0,
		Jump = 1,
		StepBackward = 2,
		StepForward = 3,
		PageBackward = 4,
		PageForward = 5,
		StepUp = 6,
		StepDown = 7,
		PageUp = 8,
		PageDown = 9,
		StepLeft = 10,
		StepRight = 11,
		PageLeft = 12,
		PageRight = 13,
		Start = 14,
		End = 15
	}

	/// <summary>
	/// GTK 4.14 (not in the 4.8 gir); values from gtkenums.h.
	/// </summary>
	public enum AccessibleTextContentChange
	{
		/// <summary>
		/// Whether text was added to or taken from an accessible's content.
		/// </summary>
		Insert = 0,
		Remove = 1
	}
}
