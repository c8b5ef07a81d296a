/*
 * Core GTK enums shared across the bindings. They cover accessibility (roles, states, properties,
 * relations, platform states, announcement priority), alignment, focus directions, file chooser
 * actions, orientation, overflow, picking, dialog responses, size request modes, widget state
 * flags, text direction and window gravity. Most are counters starting at zero. PickFlags and
 * StateFlags are bit sets, and ResponseType uses negative values.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// GTK 4.14's priority of an accessible announcement.
	/// </summary>
	public enum AccessibleAnnouncementPriority
	{
		Low = 0,
		Medium = 1,
		High = 2
	}

	/// <summary>
	/// GTK 4.10's platform states of an accessible.
	/// </summary>
	public enum AccessiblePlatformState
	{
		Focusable = 0,
		Focused = 1,
		Active = 2
	}

	public enum AccessibleProperty
	{
		Autocomplete = 0,
		Description = 1,
		HasPopup = 2,
		KeyShortcuts = 3,
		Label = 4,
		Level = 5,
		Modal = 6,
		MultiLine = 7,
		MultiSelectable = 8,
		Orientation = 9,
		Placeholder = 10,
		ReadOnly = 11,
		Required = 12,
		RoleDescription = 13,
		Sort = 14,
		ValueMax = 15,
		ValueMin = 16,
		ValueNow = 17,
		ValueText = 18
	}

	public enum AccessibleRelation
	{
		ActiveDescendant = 0,
		ColCount = 1,
		ColIndex = 2,
		ColIndexText = 3,
		ColSpan = 4,
		Controls = 5,
		DescribedBy = 6,
		Details = 7,
		ErrorMessage = 8,
		FlowTo = 9,
		LabelledBy = 10,
		Owns = 11,
		PosInSet = 12,
		RowCount = 13,
		RowIndex = 14,
		RowIndexText = 15,
		RowSpan = 16,
		SetSize = 17
	}

	/// <summary>
	/// Each value is written out, so reordering members leaves the numbers unchanged, but editing a
	/// number changes what is passed to GTK.
	/// </summary>
	public enum AccessibleRole
	{
		Alert = 0,
		AlertDialog = 1,
		Banner = 2,
		Button = 3,
		Caption = 4,
		Cell = 5,
		Checkbox = 6,
		ColumnHeader = 7,
		ComboBox = 8,
		Command = 9,
		Composite = 10,
		Dialog = 11,
		Document = 12,
		Feed = 13,
		Form = 14,
		Generic = 15,
		Grid = 16,
		GridCell = 17,
		Group = 18,
		Heading = 19,
		Img = 20,
		Input = 21,
		Label = 22,
		Landmark = 23,
		Legend = 24,
		Link = 25,
		List = 26,
		ListBox = 27,
		ListItem = 28,
		Log = 29,
		Main = 30,
		Marquee = 31,
		Math = 32,
		Meter = 33,
		Menu = 34,
		MenuBar = 35,
		MenuItem = 36,
		MenuItemCheckbox = 37,
		MenuItemRadio = 38,
		Navigation = 39,
		None = 40,
		Note = 41,
		Option = 42,
		Presentation = 43,
		ProgressBar = 44,
		Radio = 45,
		RadioGroup = 46,
		Range = 47,
		Region = 48,
		Row = 49,
		RowGroup = 50,
		RowHeader = 51,
		Scrollbar = 52,
		Search = 53,
		SearchBox = 54,
		Section = 55,
		SectionHead = 56,
		Select = 57,
		Separator = 58,
		Slider = 59,
		SpinButton = 60,
		Status = 61,
		Structure = 62,
		Switch = 63,
		Tab = 64,
		Table = 65,
		TabList = 66,
		TabPanel = 67,
		TextBox = 68,
		Time = 69,
		Timer = 70,
		Toolbar = 71,
		Tooltip = 72,
		Tree = 73,
		TreeGrid = 74,
		TreeItem = 75,
		Widget = 76,
		Window = 77
	}

	public enum AccessibleState
	{
		Busy = 0,
		Checked = 1,
		Disabled = 2,
		Expanded = 3,
		Hidden = 4,
		Invalid = 5,
		Pressed = 6,
		Selected = 7
	}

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

	/// <summary>
	/// FileDialog.SaveAsync creates its chooser with Save.
	/// </summary>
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

	/// <summary>
	/// Default has no bits set. Insensitive and NonTargetable widen a pick to widgets it would
	/// otherwise skip, and the two can be combined as 3.
	/// </summary>
	[System.Flags]
	public enum PickFlags : uint
	{
		Default = 0,
		Insensitive = 1,
		NonTargetable = 2
	}

	/// <summary>
	/// GTK's predefined responses are negative, which leaves positive ids free for
	/// application-defined responses. FileDialog compares ResponseId with Accept, which is -3, to
	/// tell a chosen file from a cancel or close.
	/// </summary>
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

	/// <summary>
	/// ConstantSize is for widgets whose size in one dimension does not depend on the other.
	/// </summary>
	public enum SizeRequestMode
	{
		HeightForWidth = 0,
		WidthForHeight = 1,
		ConstantSize = 2
	}

	/// <summary>
	/// Each state is one bit, so a widget's state is a combination. For example, Prelight with
	/// Focused is 2 + 32 = 34. Normal is 0, the state with no bit set.
	/// </summary>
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
		/// <summary>
		/// The values ending in Start or End follow the text direction, unlike the fixed Left and
		/// Right ones.
		/// </summary>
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
