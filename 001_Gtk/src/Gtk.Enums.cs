#pragma warning disable CS1591

namespace Gtk
{
	public enum Align
	{
		Fill = 0,
		Start = 1,
		End = 2,
		Center = 3,
		Baseline = 4
	}

	public enum DirectionType
	{
		TabForward = 0,
		TabBackward = 1,
		Up = 2,
		Down = 3,
		Left = 4,
		Right = 5
	}

	public enum FileChooserAction
	{
		Open = 0,
		Save = 1,
		SelectFolder = 2
	}

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public enum Overflow
	{
		Visible = 0,
		Hidden = 1
	}

	[System.Flags]
	public enum PickFlags : uint
	{
		Default = 0,
		Insensitive = 1,
		NonTargetable = 2
	}

	public enum ResponseType
	{
		None = -1,
		Reject = -2,
		Accept = -3,
		DeleteEvent = -4,
		Ok = -5,
		Cancel = -6,
		Close = -7,
		Yes = -8,
		No = -9,
		Apply = -10,
		Help = -11
	}

	public enum SizeRequestMode
	{
		HeightForWidth = 0,
		WidthForHeight = 1,
		ConstantSize = 2
	}

	[System.Flags]
	public enum StateFlags : uint
	{
		Normal = 0,
		Active = 1,
		Prelight = 2,
		Selected = 4,
		Insensitive = 8,
		Inconsistent = 16,
		Focused = 32,
		Backdrop = 64,
		DirLtr = 128,
		DirRtl = 256,
		Link = 512,
		Visited = 1024,
		Checked = 2048,
		DropActive = 4096,
		FocusVisible = 8192,
		FocusWithin = 16384
	}

	public enum TextDirection
	{
		None = 0,
		Ltr = 1,
		Rtl = 2
	}

	/// <summary>
	/// GTK 4.20's window gravity; the GTK 4.8 host has no gtk_window_get_gravity.
	/// </summary>
	public enum WindowGravity
	{
		TopLeft = 0,
		Top = 1,
		TopRight = 2,
		Left = 3,
		Center = 4,
		Right = 5,
		BottomLeft = 6,
		Bottom = 7,
		BottomRight = 8,
		TopStart = 9,
		TopEnd = 10,
		Start = 11,
		End = 12,
		BottomStart = 13,
		BottomEnd = 14
	}
}
